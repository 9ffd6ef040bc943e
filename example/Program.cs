// Plays the Unity engine's part, which can't run here: builds the scene that the game's scripts
// expect, hands them the player's actions from standard input, one a line, as Unity's UI events
// would, and after each line prints what the player would see then.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Program
{
    static void Main()
    {
        BuildScene();
        Show();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            try
            {
                Act(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine("! " + line + ": threw " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
            catch (Exception e)
            {
                Console.WriteLine("! can't follow \"" + line + "\": " + e.Message);
            }
            Show();
        }
    }

    /// <summary>
    /// Builds the scene that the game's scripts expect and returns the objects it made
    /// </summary>
    public static List<GameObject> BuildScene()
    {
        List<GameObject> made = new List<GameObject>();
        GameObject Make(string name, bool active = true)
        {
            GameObject gameObject = new GameObject(name);
            gameObject.SetActive(active);
            made.Add(gameObject);
            return gameObject;
        }

        Make("GameManager").AddComponent<GameManager>();
        GameObject sound = Make("SoundManager");
        SoundManager soundManager = sound.AddComponent<SoundManager>();
        soundManager.vehicleSound = sound.AddComponent<AudioSource>();
        soundManager.vehicleSound.Play();
        Make("SubMenusManager").AddComponent<SubMenusManager>();
        GameObject hud = Make("Hud");
        hud.tag = "Hud";
        hud.AddComponent<UIPanel>();
        hud.AddComponent<HUDMenuEventListner>();
        TapdaqListener listener = Make("TapdaqListener").AddComponent<TapdaqListener>();
        listener.CrossPromotionImage = Make("CrosspromotionContainer", false).AddComponent<Image>();
        listener.CrosspromotionContainer = listener.CrossPromotionImage.gameObject;
        listener.CrossPromotionImageOverall = Make("CrosspromotionContainerOverall", false).AddComponent<Image>();
        listener.CrosspromotionContainerOverall = listener.CrossPromotionImageOverall.gameObject;
        listener.CrossPromotionImageOverallSmall = Make("CrosspromotionContainerOverallSmall", false).AddComponent<Image>();
        listener.CrosspromotionContainerOverallSmall = listener.CrossPromotionImageOverallSmall.gameObject;
        Make("SocialManager").AddComponent<SocialManager>();
        return made;
    }

    /// <summary>
    /// Follows "Class Method [arguments]" or "Class field value", on the object of that class in
    /// the scene or on a static class
    /// </summary>
    static void Act(string[] words)
    {
        Type type = typeof(GameManager).Assembly.GetType(words[0]) ?? throw new ArgumentException("no class " + words[0]);
        object target = type.IsAbstract && type.IsSealed ? null
            : Object.FindObjectsOfType<Component>().FirstOrDefault(type.IsInstanceOfType) ?? throw new ArgumentException("no " + words[0] + " in the scene");
        FieldInfo field = type.GetField(words[1]);
        if (field != null && words.Length == 3)
        {
            field.SetValue(target, Parse(words[2], field.FieldType));
            return;
        }
        foreach (MethodInfo method in type.GetMethods().Where(m => m.Name == words[1] && m.GetParameters().Length == words.Length - 2))
        {
            object[] arguments;
            try
            {
                arguments = method.GetParameters().Select((parameter, i) => Parse(words[i + 2], parameter.ParameterType)).ToArray();
            }
            catch (Exception e) when (e is ArgumentException || e is FormatException)
            {
                continue;
            }
            method.Invoke(target, arguments);
            return;
        }
        throw new ArgumentException("no field or method that takes these words");
    }

    /// <summary>
    /// Enum names, true/false and numbers; a parameter of a Unity type gets null
    /// </summary>
    static object Parse(string word, Type type)
    {
        if (type.IsEnum)
        {
            return Enum.Parse(type, word);
        }
        return typeof(Object).IsAssignableFrom(type) ? null : Convert.ChangeType(word, type, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Prints what the player would see
    /// </summary>
    static void Show()
    {
        UIPanel hud = Object.FindObjectOfType<UIPanel>();
        TapdaqListener listener = SingeltonBase<TapdaqListener>.Instance;
        string Ad(Image image) => image.sprite ? image.sprite.name : "-";
        Console.WriteLine("scene: " + string.Join(", ", Object.FindObjectsOfType<GameObject>().Select(gameObject => gameObject.name)));
        Console.WriteLine("hud alpha: " + (hud ? hud.alpha.ToString() : "no hud") + " | state: " + SingeltonBase<GameManager>.Instance.GetCurrentGameState()
            + " | timeScale: " + Time.timeScale + " | volume: " + AudioListener.volume
            + " | vehicle sound: " + (SingeltonBase<SoundManager>.Instance.vehicleSound.isPlaying ? "playing" : "stopped"));
        Console.WriteLine("ads: CrossPromotionImage " + Ad(listener.CrossPromotionImage) + ", CrossPromotionImageOverall " + Ad(listener.CrossPromotionImageOverall)
            + ", CrossPromotionImageOverallSmall " + Ad(listener.CrossPromotionImageOverallSmall));
    }
}

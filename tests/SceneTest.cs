/*
 * Builds a fresh example scene for each test, sends Console output, and so Debug.Log, into log,
 * and tears the scene down again. Dispose destroys every object the scene holds and resets the
 * static values the next test reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The stand-ins keep static state: the scene, Time.timeScale, AudioListener.volume.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds the example's scene for a test, catches what Debug.Log writes, and destroys it all after.
/// </summary>
public abstract class SceneTest : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly List<GameObject> made;
    protected readonly StringWriter log = new StringWriter();
    protected readonly GameManager game;
    protected readonly SubMenusManager menus;
    protected readonly TapdaqListener listener;

    protected SceneTest()
    {
        // This is set before BuildScene, because AddComponent runs Start at once and anything
        // Start logs must land in log.
        Console.SetOut(log);
        made = Program.BuildScene();
        // The previous test's objects are destroyed and compare equal to null, so Instance looks
        // them up again and finds the ones just built.
        game = SingeltonBase<GameManager>.Instance;
        menus = SingeltonBase<SubMenusManager>.Instance;
        listener = SingeltonBase<TapdaqListener>.Instance;
    }

    protected static string[] Active()
    {
        return Object.FindObjectsOfType<GameObject>().Select(gameObject => gameObject.name).ToArray();
    }

    protected static float HudAlpha()
    {
        return Object.FindObjectOfType<UIPanel>().alpha;
    }

    public void Dispose()
    {
        // made holds the inactive ad containers that FindObjectsOfType skips. Objects found both
        // ways get Destroy twice, and the second call passes over them because a destroyed object
        // equals null.
        made.Concat(Object.FindObjectsOfType<GameObject>()).ToList().ForEach(Object.Destroy);
        Time.timeScale = 1;
        AudioListener.volume = 1;
        UserPrefs.isSpecialEnd = UserPrefs.ShowCategory = false;
        UserPrefs.currentLevel = 0;
        Console.SetOut(console);
    }
}

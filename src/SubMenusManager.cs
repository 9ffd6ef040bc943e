using UnityEngine;
using Prime31;

/// <summary>
/// Sub menus manager class. Handles the instantiation of the sub menus prepared in the resources folder. Singleton class
/// </summary>
public class SubMenusManager : SingeltonBase<SubMenusManager>
{
    //sub menus variables
    GameObject currentPopup;




    //hud enable disable variables
    UIPanel hudPanel;
    GameObject steer;
    GameObject hud;
    HUDMenuEventListner hudScript;



    public SocialManager socialManager;


    /// <summary>
    /// initial start function. Called when the game starts executing first time
    /// </summary>
    void Start()
    {
        // Keeps this manager alive across scene loads. The popup and HUD it refers to belong to a
        // scene, so they can be destroyed under it when that scene unloads.
        DontDestroyOnLoad(this.gameObject);
    }
    /// <summary>
    /// function update. Called every frame of the game
    /// </summary>
    void Update()
    {
    }

    #region Switch Menu

    /// <summary>
    /// switch menu function. Used to switch the sub menus
    /// </summary>
    /// <param name="currentGameState">Current game state.</param>

    

    public void SwitchMenu(GameManager.GameState currentGameState)
    {
        // Every call first removes the popup that is open, so only one popup exists at a time.
        // Unity carries out the destroy at the end of the frame, so the old and new popup can both
        // exist until then.
        Destroy(currentPopup);


        // check the current game state of the game
        switch (currentGameState)
        {
            case GameManager.GameState.LEVELCOMPLETE:

                // Only LEVELCOMPLETE, CRASHED, LEVELENJOY, RATEUS and PAUSED mute the sound before
                // opening. All other states leave the sound as it is.
                SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.MUTESOUND);


                // A special ending uses a different level complete prefab from the same folder.
                if (UserPrefs.isSpecialEnd)
                {
                    // Each path must name a prefab under a Resources folder. If it does not,
                    // Resources.Load returns null and Instantiate throws.
                    currentPopup = Instantiate(Resources.Load("MenusNew/SubMenusNew/LevelComplete_Special")) as GameObject;

                }
                else
                {
                    currentPopup = Instantiate(Resources.Load("MenusNew/SubMenusNew/LevelComplete")) as GameObject;
                   
                }
                break;
            case GameManager.GameState.CRASHED:
                SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.MUTESOUND);
                // initiate the level crashed menu
                currentPopup = Instantiate(Resources.Load("MenusNew/SubMenusNew/LevelCrashMenuNew")) as GameObject;
                break;
            case GameManager.GameState.NEWVEHICLEUNLOCKED:
                // instantiate the new vehicle unlocked menu
                currentPopup = Instantiate(Resources.Load("MenusNew/SubMenusNew/NewVehicleUnlocked")) as GameObject;
                break;
            case GameManager.GameState.OUTOFCOINS:
                // instantiate the out of coins menu
                currentPopup = Instantiate(Resources.Load("MenusNew/SubMenusNew/OutOfCoins")) as GameObject;
                break;
            case GameManager.GameState.LEVELOUTOFTIME:
                // instantiate the out of time menu
                currentPopup = Instantiate(Resources.Load("MenusNew/SubMenusNew/LevelOutOfTime")) as GameObject;
                break;
            case GameManager.GameState.UNLOCKMODES:
                // instantiate the unlock modes menu
                currentPopup = Instantiate(Resources.Load("MenusNew/SubMenusNew/UnlockModes")) as GameObject;
                break;
            case GameManager.GameState.LEVELENJOY:
                SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.MUTESOUND);
                // instantiate the level enjoy menu
                currentPopup = Instantiate(Resources.Load("MenusNew/SubMenusNew/LevelEnjoy")) as GameObject;
                break;
            case GameManager.GameState.RATEUS:
                SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.MUTESOUND);
                // instantiate the level rate us menu
                currentPopup = Instantiate(Resources.Load("MenusNew/SubMenusNew/LevelRateUs")) as GameObject;
                break;
            case GameManager.GameState.LEVELSETTINGS:
                // instantiate the level settings menu
                currentPopup = Instantiate(Resources.Load("MenusNew/LevelSettings")) as GameObject;
                break;
            case GameManager.GameState.EPISODEUNLOCK:
                // instantiate the episode unlock menu
                currentPopup = Instantiate(Resources.Load("MenusNew/SubMenusNew/UnlockLevelMenuNew")) as GameObject;
                break;
            case GameManager.GameState.VEHICLEUNLOCK:
                // instantiate the vehicle upgrade confirmation popup
                currentPopup = Instantiate(Resources.Load("MenusNew/SubMenusNew/VehicleUpgradeConfirmation")) as GameObject;
                break;
            case GameManager.GameState.STORE:
                // instantiate the store menu
                currentPopup = Instantiate(Resources.Load("MenusNew/StoreMenu")) as GameObject;
                break;

            case GameManager.GameState.UNLOCKALLLEVELS:
                // instantiate the unlock all levels popUp
                currentPopup = Instantiate(Resources.Load("MenusNew/SubMenusNew/UnlockAllLevelsPopup")) as GameObject;
                break;

            case GameManager.GameState.LOCKEDLEVELUNLOCK:
                // instantiate the unlock level menu
                currentPopup = Instantiate(Resources.Load("MenusNew/SubMenusNew/UnlockLevelMenuNew")) as GameObject;
                break;

            case GameManager.GameState.PAUSED:                
                // instantiate the pause menu
                SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.MUTESOUND);
               
                // Pausing also stops the vehicle sound, on top of the mute.
                SingeltonBase<SoundManager>.Instance.StopVehicleSound();

                currentPopup = Instantiate(Resources.Load("MenusNew/SubMenusNew/PauseMenu")) as GameObject;
                break;

            // All five CONFIRM...UPGRADE states and VEHICLEUNLOCK open the same prefab. The state
            // is not passed to the popup here.
            case GameManager.GameState.CONFIRMENGINEUPGRADE:
                // instantiate the confirm upgrade popup menu
                currentPopup = Instantiate(Resources.Load("MenusNew/SubMenusNew/VehicleUpgradeConfirmation")) as GameObject;
                break;
            case GameManager.GameState.CONFIRMSTEERINGUPGRADE:
                // instantiate the confirm upgrade popup menu
                currentPopup = Instantiate(Resources.Load("MenusNew/SubMenusNew/VehicleUpgradeConfirmation")) as GameObject;
                break;
            case GameManager.GameState.CONFIRMBRAKESUPGRADE:
                // instantiate the confirm upgrade popup menu
                currentPopup = Instantiate(Resources.Load("MenusNew/SubMenusNew/VehicleUpgradeConfirmation")) as GameObject;

                break;
            case GameManager.GameState.CONFIRMCOLORUPGRADE:
                // instantiate the confirm upgrade popup menu
                currentPopup = Instantiate(Resources.Load("MenusNew/SubMenusNew/VehicleUpgradeConfirmation")) as GameObject;
                break;
            case GameManager.GameState.CONFIRMWHEELUPGRADE:
                // instantiate the confirm upgrade popup menu
                currentPopup = Instantiate(Resources.Load("MenusNew/SubMenusNew/VehicleUpgradeConfirmation")) as GameObject;
                break;

            case GameManager.GameState.OUTOFCOINSWHEELUPGRADE:
                // instantiate the buy coins menu
                currentPopup = Instantiate(Resources.Load("MenusNew/SubMenusNew/LevelBuyCoin")) as GameObject;
                break;
            case GameManager.GameState.UNLOCKALL:
                // instantiate the unlock all popup
                currentPopup = Instantiate(Resources.Load("MenusNew/SubMenusNew/UnlockAllPopup")) as GameObject;
                break;
            // Opens nothing, so it only closes the popup that was open.
            case GameManager.GameState.TWEETDAILOG:



                break;

            case GameManager.GameState.MODEUNLOCKED:
                // instantiate the track mode unlock menu
                currentPopup = Instantiate(Resources.Load("MenusNew/SubMenusNew/ModeUnlocked")) as GameObject;
                break;
            case GameManager.GameState.EPISODELOCKED:
                // instantiate the episode locked menu
                currentPopup = Instantiate(Resources.Load("MenusNew/SubMenusNew/EpisodeLocked")) as GameObject;
                break;

            case GameManager.GameState.NEWEPISODEUNLOCKED:
                // instantiate the new episode unlocked menu
                currentPopup = Instantiate(Resources.Load("MenusNew/SubMenusNew/NewEpisodeUnlocked")) as GameObject;
                break;

            case GameManager.GameState.LEVELNOTUNLOCKED:
                // instantiate the level not unlocked menu
                currentPopup = Instantiate(Resources.Load("MenusNew/SubMenusNew/LevelNotUnLocked")) as GameObject;
                break;

            // Any state not listed, GAMEPLAY included, only closes the current popup.
            default:
                break;

        }

        
    }


    #endregion    
    #region SocialSharing

    public void SetSocialManager(SocialManager scMan)
    {
        socialManager = scMan;
    }
    #endregion
    #region Hud Enable Disable Functions

    /// <summary>
    /// function to disable the HUD
    /// </summary>
    public void DisableHud()
    {
        // The HUD is found by its "Hud" tag the first time. This throws if no object has that tag.
        // Unity treats a destroyed panel as null, so the lookup runs again after the old scene's
        // HUD is gone.
        if (hudPanel == null)
        {
            hudPanel = GameObject.FindGameObjectWithTag("Hud").GetComponent<UIPanel>();
        }
        // Alpha 0 hides the NGUI panel but leaves it active.
        hudPanel.alpha = 0;
    }




    /// <summary>
    /// Caches the panel and the listener from the given HUD object. This replaces any panel found
    /// by tag.
    /// </summary>
    public void SetHud(GameObject hudObject)
    {
        hud = hudObject;

        hudPanel = hud.GetComponent<UIPanel>();
        hudScript = hud.GetComponent<HUDMenuEventListner>();
    }


    public void DestroyHud()
    {
        // False both for null and for a HUD that is already destroyed.
        if (hud)
        {
            Destroy(hud);
        }
    }
    /// <summary>
    /// function to enable the HUD
    /// </summary>
    public void EnableHud()
    {
        // The HUD becomes visible again only in GAMEPLAY. hudPanel must have been set by SetHud or
        // DisableHud before this, or this line throws.
        if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.GAMEPLAY)
        {
            hudPanel.alpha = 1;
        }
        if (hudScript != null)
        {
            // Runs the listener's enable logic directly, whatever the current state.
            hudScript.OnEnable();
        }
    }
    #endregion

    #region Mobile platform functions



    /// <summary>
    /// function to enable the background
    /// </summary>
    public void EnableBackground()
    {

    }


    #endregion

}

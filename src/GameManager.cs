using UnityEngine;

/// <summary>
/// Game manager class. Holds the game state, opens its menu and opens the cross-promotion ads. Singleton class
/// </summary>
public class GameManager : SingeltonBase<GameManager>
{
    public enum GameState
    {
        GAMEPLAY, LEVELCOMPLETE, CRASHED, NEWVEHICLEUNLOCKED, OUTOFCOINS, LEVELOUTOFTIME, UNLOCKMODES,
        LEVELENJOY, RATEUS, LEVELSETTINGS, EPISODEUNLOCK, VEHICLEUNLOCK, STORE, UNLOCKALLLEVELS,
        LOCKEDLEVELUNLOCK, PAUSED, CONFIRMENGINEUPGRADE, CONFIRMSTEERINGUPGRADE, CONFIRMBRAKESUPGRADE,
        CONFIRMCOLORUPGRADE, CONFIRMWHEELUPGRADE, OUTOFCOINSWHEELUPGRADE, UNLOCKALL, TWEETDAILOG,
        MODEUNLOCKED, EPISODELOCKED, NEWEPISODEUNLOCKED, LEVELNOTUNLOCKED
    }

    public enum SoundState
    {
        MUTESOUND
    }

    public bool CPFallBack;

    GameState currentGameState;
    GameState beforeCPState;

    public GameState GetCurrentGameState()
    {
        return currentGameState;
    }

    /// <summary>
    /// Sets the current game state and opens its menu
    /// </summary>
    public void ChangeState(GameState newState)
    {
        currentGameState = newState;
        SingeltonBase<SubMenusManager>.Instance.SwitchMenu(newState);
    }

    /// <summary>
    /// Changes the sound state. MUTESOUND mutes all sound
    /// </summary>
    public void ChangeState(SoundState newState)
    {
        if (newState == SoundState.MUTESOUND)
        {
            AudioListener.volume = 0;
        }
    }

    /// <summary>
    /// Saves the state before the ad, stops time and opens the cross-promotion ad
    /// </summary>
    public void ShowCrosspromotionAd(AdTypes type, AdSizes size)
    {
        beforeCPState = currentGameState;
        Time.timeScale = 0;
        TapdaqListener listener = SingeltonBase<TapdaqListener>.Instance;
        listener.ShowCrosspromotionAd(listener.CrossPromotionImage, type, size);
    }

    /// <summary>
    /// Switches back to the state from before the cross-promotion ad
    /// </summary>
    public void SwitchBackToBeforeCPState()
    {
        ChangeState(beforeCPState);
    }
}

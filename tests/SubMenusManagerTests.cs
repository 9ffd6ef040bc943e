/*
 * Drives GameManager.ChangeState and the HUD calls, then checks which popups SubMenusManager
 * leaves in the scene and what it does to volume, vehicle sound and HUD alpha. A popup is
 * recognised by its "(Clone)" name, which Instantiate gives to each copy.
 */
using System;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;
using State = GameManager.GameState;

public class SubMenusManagerTests : SceneTest
{
    [Fact]
    public void ChangeStateOpensTheStatePopupAfterClosingTheOpenOne()
    {
        game.ChangeState(State.CRASHED);
        Assert.Contains("LevelCrashMenuNew(Clone)", Active());

        game.ChangeState(State.STORE);

        Assert.Contains("StoreMenu(Clone)", Active());
        Assert.DoesNotContain("LevelCrashMenuNew(Clone)", Active());
    }

    [Fact]
    public void EveryStateOpensAtMostOnePopup()
    {
        // The states are changed one after another without resetting, so staying within one extra
        // object means each state must also close the previous state's popup.
        int sceneSize = Active().Length;
        foreach (State state in Enum.GetValues<State>())
        {
            game.ChangeState(state);
            Assert.InRange(Active().Length - sceneSize, 0, 1);
        }
    }

    [Theory]
    [InlineData(State.LEVELCOMPLETE, 0)]
    [InlineData(State.CRASHED, 0)]
    [InlineData(State.LEVELENJOY, 0)]
    [InlineData(State.RATEUS, 0)]
    [InlineData(State.PAUSED, 0)]
    [InlineData(State.STORE, 1)]
    public void OnlyTheFiveStatesMuteTheSound(State state, float volume)
    {
        // A volume of 0 means the state muted; 1 is the value Dispose resets, so it means the
        // volume was not touched.
        game.ChangeState(state);

        Assert.Equal(volume, AudioListener.volume);
    }

    [Theory]
    [InlineData(State.PAUSED, false)]
    [InlineData(State.CRASHED, true)]
    public void OnlyPausingStopsTheVehicleSound(State state, bool playing)
    {
        // BuildScene starts the vehicle sound, so true means the state left it playing.
        game.ChangeState(state);

        Assert.Equal(playing, SingeltonBase<SoundManager>.Instance.vehicleSound.isPlaying);
    }

    [Fact]
    public void ASpecialEndOpensTheSpecialLevelComplete()
    {
        UserPrefs.isSpecialEnd = true;

        game.ChangeState(State.LEVELCOMPLETE);

        Assert.Contains("LevelComplete_Special(Clone)", Active());
    }

    [Theory]
    [InlineData(State.TWEETDAILOG)]
    [InlineData(State.GAMEPLAY)]
    public void StatesWithoutAPopupOnlyClose(State state)
    {
        int sceneSize = Active().Length;
        // PAUSED opens a popup first, so a scene back at its starting size shows that it was
        // closed and nothing new opened.
        game.ChangeState(State.PAUSED);

        game.ChangeState(state);

        Assert.Equal(sceneSize, Active().Length);
    }

    [Fact]
    public void DisableHudHidesTheHudAndFindsANewOneOnceTheOldIsDestroyed()
    {
        menus.DisableHud();
        Assert.Equal(0, HudAlpha());

        menus.DestroyHud();
        Assert.Null(GameObject.FindGameObjectWithTag("Hud"));
        // Once the old HUD is destroyed, DisableHud can only reach this object by looking up the
        // tag again.
        GameObject newHud = new GameObject("NewHud") { tag = "Hud" };
        UIPanel panel = newHud.AddComponent<UIPanel>();
        menus.DisableHud();

        Assert.Equal(0, panel.alpha);
        Object.Destroy(newHud);
    }

    [Fact]
    public void EnableHudShowsTheHudOnlyInGameplay()
    {
        game.ChangeState(State.PAUSED);
        // In PAUSED, EnableHud must leave the alpha of 0 that DisableHud set.
        menus.DisableHud();
        menus.EnableHud();
        Assert.Equal(0, HudAlpha());

        game.ChangeState(State.GAMEPLAY);
        menus.EnableHud();
        Assert.Equal(1, HudAlpha());
    }

    [Fact]
    public void TheSocialManagerHandsItselfOn()
    {
        // SocialManager.Start ran inside BuildScene's AddComponent, so the handover has already
        // happened.
        Assert.Same(Object.FindObjectOfType<SocialManager>(), menus.socialManager);
    }
}

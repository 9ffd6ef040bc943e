/*
 * Checks the listener's side of the cross-promotion ads: loading at start, filling an image by ad
 * type and size, showing and hiding the containers, and reporting the player's answer. After an
 * answer it also checks the restored state and time scale. Reports are read from log, where
 * Debug.Log ends up.
 */
using UnityEngine;
using Xunit;
using State = GameManager.GameState;

public class TapdaqListenerTests : SceneTest
{
    [Fact]
    public void StartLoadsTheAdsAndLetsTheSmallOverallAdShow()
    {
        // BuildScene makes no TapdaqManager, so one named after its type shows that Instance
        // created it. Its Start then loaded both ads, and loading OverallAd set OverCploadedSmall.
        Assert.Contains("TapdaqManager", Active());
        Assert.True(listener.OverCploadedSmall);
    }

    [Theory]
    [InlineData(AdTypes.CategoryAd, AdSizes.SMALL, "CrosspromotionContainer", "CategoryAd")]
    [InlineData(AdTypes.OverallAd, AdSizes.FULL_SCREEN, "CrosspromotionContainer", "OverallAd")]
    public void AFullAdFillsTheImageHidesTheHudAndStopsTime(AdTypes type, AdSizes size, string container, string ad)
    {
        // GameManager always passes CrossPromotionImage, so both rows fill that image. LoadAd
        // names each sprite after the ad type's name, for example "CategoryAd".
        game.ShowCrosspromotionAd(type, size);

        Assert.Contains(container, Active());
        Assert.Equal(ad, listener.CrossPromotionImage.sprite.name);
        Assert.Equal(0, HudAlpha());
        Assert.Equal(0, Time.timeScale);
    }

    [Theory]
    [InlineData(true, true)]
    [InlineData(false, false)]
    public void ASmallOverallAdShowsOnlyOnceLoaded(bool loaded, bool shown)
    {
        // With the flag false, the overall container stays inactive and gets no sprite. In both
        // cases the full-screen container and the HUD are left alone.
        listener.OverCploadedSmall = loaded;

        game.ShowCrosspromotionAd(AdTypes.OverallAd, AdSizes.SMALL);

        Assert.Equal(shown, listener.CrosspromotionContainerOverall.activeSelf);
        Assert.Equal(shown, listener.CrossPromotionImageOverall.sprite != null);
        Assert.False(listener.CrosspromotionContainer.activeSelf);
        Assert.Equal(1, HudAlpha());
    }

    [Fact]
    public void TheSmallAdShowsAndHides()
    {
        // The image argument is null here, yet the small overall image is still expected to get
        // the sprite.
        listener.ShowCrosspromotionAdSmall(null, AdTypes.OverallAd, AdSizes.SMALL);
        Assert.Equal("OverallAd", listener.CrossPromotionImageOverallSmall.sprite.name);
        Assert.True(listener.CrosspromotionContainerOverallSmall.activeSelf);

        listener.HideCPSmall();
        Assert.False(listener.CrosspromotionContainerOverallSmall.activeSelf);

        // The container is activated by hand first, so that HideOverAllCP has something to hide.
        listener.CrosspromotionContainerOverall.SetActive(true);
        listener.HideOverAllCP();
        Assert.False(listener.CrosspromotionContainerOverall.activeSelf);
    }

    [Fact]
    public void ClickOverAllReportsTheOverallAd()
    {
        listener.ClickOverAll();

        Assert.Contains("Tapdaq: GetItNow on OverallAd", log.ToString());
    }

    [Theory]
    [InlineData(true, false, "GetItNow on CategoryAd")]
    [InlineData(false, true, "GetItNow on CategoryAd")]
    [InlineData(false, false, "GetItNow on OverallAd")]
    [InlineData(true, false, "Cancel on CategoryAd")]
    [InlineData(false, true, "Cancel on CategoryAd")]
    [InlineData(false, false, "Cancel on OverallAd")]
    public void AnswerToTheAdReportsItClosesItAndSwitchesBack(bool showCategory, bool fallBack, string report)
    {
        // The rows expect CategoryAd to be reported when ShowCategory or CPFallBack is set, and
        // OverallAd otherwise.
        UserPrefs.ShowCategory = showCategory;
        game.CPFallBack = fallBack;
        game.ChangeState(State.PAUSED);
        // This saves PAUSED as the state to return to and sets timeScale to 0. STORE then replaces
        // it, so reaching PAUSED again proves the answer switched back.
        game.ShowCrosspromotionAd(AdTypes.CategoryAd, AdSizes.FULL_SCREEN);
        game.ChangeState(State.STORE);

        if (report.StartsWith("Cancel"))
        {
            listener.ClickCategoryNotNow();
        }
        else
        {
            listener.ClickCategory();
        }

        Assert.Contains("Tapdaq: " + report, log.ToString());
        Assert.False(listener.CrosspromotionContainer.activeSelf);
        Assert.Equal(State.PAUSED, game.GetCurrentGameState());
        Assert.Contains("PauseMenu(Clone)", Active());
        Assert.Equal(1, Time.timeScale);
    }

    [Theory]
    [InlineData(4, "GetItNow on OverallAd")]
    [InlineData(3, "GetItNow on CategoryAd")]
    public void TheSmallAdReportsByTheLevelsParity(int level, string report)
    {
        // The rows pair an even level (4) with OverallAd and an odd level (3) with CategoryAd.
        // timeScale is preset to 0 so that its return to 1 can be seen.
        UserPrefs.currentLevel = level;
        Time.timeScale = 0;

        listener.ClickCategorySmall();

        Assert.Contains("Tapdaq: " + report, log.ToString());
        Assert.Equal(1, Time.timeScale);
    }
}

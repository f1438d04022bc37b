/*
 * Covers the first launch, the language choice, the menu, the opening comic, the pause panel and
 * the first level. State is read from P, PlayerPrefs, Time.timeScale, StandIn.Engine and the lines
 * in Out. Relaunch starts a new player over the same prefs file, which shows what a later launch
 * sees.
 */
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void FirstLaunchOpensLanguageChoiceAndTheNextOpensTheMenu()
    {
        Run("wait 0.1");
        Assert.Equal("LanguageScene", P.Scene);
        Run("click English; wait 0.6");
        Relaunch();
        Run("wait 0.1");
        Assert.Equal("Menu", P.Scene);
    }

    [Fact]
    public void LanguageChoiceSavesBothKeysAndOpensTheMenuHalfASecondLater()
    {
        Run("wait 0.1; click Russian; wait 0.4");
        // At 0.4 seconds after the click the scene is still LanguageScene, yet both keys are
        // already saved (Language 2 for Russian, AlreadyUsed 1); Menu is open by 0.6.
        Assert.Equal("LanguageScene", P.Scene);
        Assert.Equal(2, PlayerPrefs.GetInt("Language"));
        Assert.Equal(1, PlayerPrefs.GetInt("AlreadyUsed"));
        Run("wait 0.2");
        Assert.Equal("Menu", P.Scene);
    }

    [Fact]
    public void NewGameClearsTheLevelAndOpensTheComic()
    {
        ToMenu();
        PlayerPrefs.SetInt("CurrentLevel", 5);
        Run("tap NewGame; wait 0.1");
        Assert.Equal("ComicsScene", P.Scene);
        // New Game deletes CurrentLevel rather than setting it to 0, so the key no longer appears
        // in Show's dump.
        Assert.DoesNotContain("CurrentLevel=", P.Show());
    }

    [Fact]
    public void ContinueShowsTheInterstitialAndOpensTheSavedLevelOrTheComic()
    {
        ToMenu();
        // With no level saved, Continue falls back to the comic and still writes the interstitial
        // ad line.
        Run("tap Continued; wait 0.1");
        Assert.Equal("ComicsScene", P.Scene);
        Assert.Contains("ad interstitial", Out);
        PlayerPrefs.SetInt("CurrentLevel", 22);
        Relaunch();
        Run("wait 0.1; tap Continued; wait 0.1");
        // Saved level 22 opens 19Library.
        Assert.Equal("19Library", P.Scene);
    }

    [Fact]
    public void ACommandThePlayerDoesNotKnowIsRefusedAndTheGameGoesOn()
    {
        Assert.False(P.Command("jump Lighter", Out.Add));
        // A known verb with no target is refused as well.
        Assert.False(P.Command("tap", Out.Add));
        Run("wait 0.1");
        Assert.Equal("LanguageScene", P.Scene);
    }

    [Fact]
    public void ExitQuitsThePlayer()
    {
        ToMenu();
        Run("tap Exit");
        Assert.True(P.Quitted);
        Assert.Equal("quit", Out.Last());
    }

    [Fact]
    public void MenuButtonSpritesFollowTheLanguage()
    {
        ToMenu();
        Assert.Equal(new[] { "Atlases/Menu_5", "Atlases/Menu_2", "Atlases/Menu_3" }, new[] { Sprite("NewGame"), Sprite("Continued"), Sprite("Exit") });
        Run("click Russian");
        // Clicking Russian changes the menu sprites with no wait in between.
        Assert.Equal(new[] { "MENU_0", "MENU_1", "MENU_2" }, new[] { Sprite("NewGame"), Sprite("Continued"), Sprite("Exit") });
    }

    [Fact]
    public void SpaceInTheMenuWipesEveryPref()
    {
        ToMenu();
        PlayerPrefs.SetInt("CurrentLevel", 7);
        Run("key space");
        // Show's second line is "prefs " with nothing after it, which means every pref is gone,
        // AlreadyUsed included, so the relaunch goes back to LanguageScene.
        Assert.Equal("prefs ", P.Show().Split('\n')[1]);
        Relaunch();
        Run("wait 0.1");
        Assert.Equal("LanguageScene", P.Scene);
    }

    [Fact]
    public void OneMenuMusicIsKeptAndMutedOnlyInTheComic()
    {
        ToMenu();
        var music = Player.Named("MainMusic").GetComponent<AudioSource>();
        Run("tap NewGame; wait 0.1");
        Assert.True(music.mute);
        Run("wait 29; tap Pause; click Exit; wait 0.1");
        Assert.Equal("Menu", P.Scene);
        Assert.False(music.mute);
        // Menu has been opened twice, yet only one MainMusic object exists, and it is the same
        // source that was muted and then unmuted.
        Assert.Single(Engine.Objects, o => o.name == "MainMusic");
    }

    [Fact]
    public void TheComicShowsThreePanelsThenTheFirstLevel()
    {
        ToMenu();
        Run("tap NewGame; wait 0.1");
        Assert.Equal("Atlases/ENG_0", Sprite("F0"));
        // Each panel stays for 9 seconds, and the first level loads between 28.8 and 29.0 seconds
        // after the comic opened, setting CurrentLevel to 1.
        Run("wait 9");
        Assert.False(Active("F0"));
        Assert.Equal("Atlases/ENG_3", Sprite("F1"));
        Run("wait 9");
        Assert.False(Active("F1"));
        Assert.Equal("Atlases/ENG_6", Sprite("F2"));
        Run("wait 10.8");
        Assert.Equal("ComicsScene", P.Scene);
        Run("wait 0.2");
        Assert.Equal("1CarScene", P.Scene);
        Assert.Equal(1, PlayerPrefs.GetInt("CurrentLevel"));
    }

    [Fact]
    public void PauseStopsTapsAndResumGoesOnAndExitShowsTheAdAndOpensTheMenu()
    {
        Enter(1);
        Run("tap Pause");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("MENU_6", Player.Named("Resum").GetComponent<UnityEngine.UI.Button>().image.sprite.name);
        // While time is stopped, tapping GCclose and waiting a second leaves it active.
        Run("tap GCclose; wait 1");
        Assert.True(Active("GCclose"));
        Run("click Resum");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Active("Resum"));
        Assert.False(Active("Exit"));
        Run("tap Pause; click Exit; wait 0.1");
        Assert.Contains("ad Appodeal 1", Out);
        Assert.Equal("Menu", P.Scene);
    }

    [Theory]
    [InlineData("English", "Atlases/ENG_9")]
    [InlineData("Russian", "Atlases/RU_8")]
    public void TheLevelCaptionShowsInTheLanguageForThreeSeconds(string language, string sprite)
    {
        Enter(1, language);
        Assert.Equal(sprite, Sprite("F3"));
        // The caption stays for 3 seconds: it is active at 2.8 and gone at 3.0.
        Run("wait 2.8");
        Assert.True(Active("F3"));
        Run("wait 0.2");
        Assert.False(Active("F3"));
    }

    [Fact]
    public void TheCarIsWonWithTheLighterOnceItIsReady()
    {
        Enter(1);
        // The Lighter tapped 0.6 seconds after GCclose does not win, while the same taps about 5.1
        // seconds after GCclose do.
        Run("tap GCclose; wait 0.6; tap Lighter; wait 1; tap NextLevel; wait 2.5");
        Assert.Equal("1CarScene", P.Scene);
        Run("wait 1; tap Lighter; wait 1; tap NextLevel; wait 2.5");
        Assert.Equal("2RoadScene", P.Scene);
        Assert.Equal(2, PlayerPrefs.GetInt("CurrentLevel"));
    }
}

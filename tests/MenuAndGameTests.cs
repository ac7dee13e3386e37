/*
 * Tests for the main menu and the gamePlay controller. They cover the particle ramp-down timing,
 * unlocking on the level select, saving a chosen level and loading it, starting play, pause and
 * resume with an ad, and replay, next and home. The last test checks that fire, zoom and gun
 * changes reach the current level's controller, all through the saved Level and Lock values that
 * GameTest clears.
 */
using UnityEngine;
using Xunit;

public class MenuAndGameTests : GameTest
{
    [Fact]
    public void ParticleWaitsBothDelaysThenRampsDownToZeroAndHolds()
    {
        rampDownParticle particle = new GameObject("Sparks").AddComponent<rampDownParticle>();
        // With both delays at 0.5, rampDownTime is still 1 after 28 frames and has reached 0 by
        // frame 68.
        particle.delayTime = 0.5f;
        particle.delayPlusTime = 0.5f;
        Run(28);
        Assert.Equal(1, particle.rampDownTime);
        Run(40);
        Assert.Equal(0, particle.rampDownTime);
    }

    [Fact]
    public void LevelSelectUnlocksThroughLockAndLocksTheRestToTheLast()
    {
        PlayerPrefs.SetInt("Lock", 2);
        Application.LoadLevel("mainmenu");
        LevelHandler menu = Scenes.Find<LevelHandler>();
        // Lock 13 is hidden before the first frame to show that LevelHandler locks it again. With
        // Lock 2, levels 0 to 2 are open and the rest are locked.
        menu.Locks[13].SetActive(false);
        Engine.Frame();
        for (int i = 0; i < 14; i++)
        {
            Assert.Equal(i <= 2, menu.Levels[i].activeSelf);
            Assert.Equal(i > 2, menu.Locks[i].activeSelf);
        }
    }

    [Fact]
    public void ChoosingALevelSavesItShowsLoadingAndLoadsGamePlay()
    {
        Application.LoadLevel("mainmenu");
        Engine.Frame();
        LevelHandler menu = Scenes.Find<LevelHandler>();
        menu.LoadLevel(5);
        Assert.Equal(5, PlayerPrefs.GetInt("Level"));
        Assert.True(menu.LoadingPanel.activeSelf);
        // Choosing level 5 saves it, shows the loading panel and loads scene index 1, which
        // contains GameComtroler.
        Assert.Equal(1, Application.loadedLevel);
        Assert.NotNull(Scenes.Find<GameComtroler>());
    }

    [Fact]
    public void StartPlayShowsOnlyTheSavedLevelAndLoadsAds()
    {
        GameComtroler game = Play(3);
        for (int i = 0; i < 14; i++)
        {
            Assert.Equal(i == 3, game.Levels[i].activeSelf);
        }
        // Ads report an interstitial as ready because GameTest sets AdSdk.fill.
        Assert.True(N_UnityAds.Instance().IsAviableIntersitial());
    }

    [Fact]
    public void PauseStopsTimeWithAnAdAndResumeUndoesIt()
    {
        GameComtroler game = Play(0);
        game.Pause();
        Assert.Equal(0, Time.timeScale);
        Assert.True(game.pausePanel.activeSelf);
        Assert.False(game.ingamePanel.activeSelf);
        Assert.Contains("interstitial shown", log.ToString());
        game.resume();
        Assert.Equal(1, Time.timeScale);
        Assert.False(game.pausePanel.activeSelf);
        Assert.True(game.ingamePanel.activeSelf);
    }

    [Fact]
    public void ReplayLowersTheLevelNextKeepsItAndHomeLoadsTheMenu()
    {
        GameComtroler game = Play(4);
        // Time is stopped first. Replay from level 4 then saves 3 and restores time, Next keeps
        // level 3, and Home loads scene 0, which holds the LevelHandler.
        Time.timeScale = 0;
        game.Replay();
        Assert.Equal(3, PlayerPrefs.GetInt("Level"));
        Assert.Equal(1, Time.timeScale);
        Engine.Frame();
        game = Scenes.Find<GameComtroler>();
        Assert.True(game.Levels[3].activeSelf);
        game.Next();
        Engine.Frame();
        Assert.True(Scenes.Find<GameComtroler>().Levels[3].activeSelf);
        Scenes.Find<GameComtroler>().Home();
        Assert.Equal(0, Application.loadedLevel);
        Assert.NotNull(Scenes.Find<LevelHandler>());
    }

    [Fact]
    public void FireZoomAndChangeGunReachTheSavedLevelsController()
    {
        GameComtroler game = Play(2);
        game.fire();
        game.zoom();
        game.ChangeGun();
        // With saved level 2, the log names Controller 3 for all three actions.
        Assert.Contains("Controller 3 shoot", log.ToString());
        Assert.Contains("Controller 3 aim", log.ToString());
        Assert.Contains("Controller 3 switchgun", log.ToString());
    }
}

/*
 * Plays rounds through the host's "end" command, which names a mode, a result and five numbers,
 * and checks the results screen, the coins, the saved levels and stars, and the results buttons.
 * The host's click, slide and key commands drive the screens. The pause test also checks the time
 * scale and that settings changed while paused are saved. Each test builds on the fresh player
 * that HostTest sets up.
 */
using UnityEngine;
using Xunit;

public class RoundTests : HostTest
{
    OverUI over => OverUI.overUIScript;

    /// <summary>
    /// Map n's progress is read back as sniper level index n - 1, as getSniperModeLevel(0) after
    /// Play(1) shows.
    /// </summary>
    void Play(int map)
    {
        Run("click Store", "click Map" + map, "click Play");
    }

    [Fact]
    public void WonRoundUnlocksPaysAndKeepsTheBestStars()
    {
        // The level starts at -1 and the win is expected to leave 2 here, matching the map's saved
        // sniper level.
        GangsterManagerS.curSelectLevel = -1;
        ZombieQModeManager.curSelectLevel = BreakBombModeManager.curSelectLevel = HostageRescueModeManager.curSelectLevel = 1;
        // One armor and one pair of gloves are in use, so that their durability after the round
        // can be checked as 4.
        GameR.propManager.getCurSelectedArmor().setCount(1, false);
        GameR.propManager.getCurSelectedGloves().setCount(1, false);
        Play(1);
        // From a fresh player the last field ends up as coins, 0 + 300 = 300, and 12 and 4 show as
        // kills and headshots.
        Run("end SniperMode win 12 4 8 10 300");
        Assert.Equal(2, GameR.modeManager.getSniperModeLevel(0));
        Assert.Equal(300, Player.coins);
        Assert.Equal(new[] { "YOU WIN!", "12", "4", "L1" }, new[] { host.LabelText("result"), host.LabelText("kills"), host.LabelText("headShots"), host.LabelText("level") });
        Assert.Equal(2, GangsterManagerS.curSelectLevel);
        Assert.Equal(4, GameR.propManager.getCurSelectedArmor().getDamage());
        Assert.Equal(4, GameR.propManager.getCurSelectedGloves().getDamage());
        // In each other mode a third field of 6 is expected to give 2 stars and 9 to give 3, and a
        // later 6 leaves 3, so only a better result replaces the saved stars.
        foreach (GameMode mode in new[] { GameMode.ZombieMode, GameMode.BreakBomb, GameMode.HostageRescue })
        {
            Run("end " + mode + " win 5 1 6 10 0");
            Assert.Equal(2, GameR.modeManager.getStars(mode, 0, 1));
            Run("click RestartBtn", "end " + mode + " win 5 1 9 10 0");
            Assert.Equal(3, GameR.modeManager.getStars(mode, 0, 1));
            Run("click RestartBtn", "end " + mode + " win 5 1 6 10 0");
            Assert.Equal(3, GameR.modeManager.getStars(mode, 0, 1));
        }
    }

    [Fact]
    public void LostAndTimedOutRoundsOfferToContinueThenShowResults()
    {
        Play(1);
        // A time-out first offers to continue: the state is CONTINUE, the reason is shown on
        // resultWait, and there is no result label until Cancel.
        Run("end SniperMode timeup 3 0 2 10 40");
        Assert.Equal(GameState.CONTINUE, GameR.gameState);
        Assert.Equal("TIME UP", over.resultWait.text);
        Assert.Null(host.LabelText("result"));
        Run("click Cancel");
        Assert.Equal("TIME UP", host.LabelText("result"));
        // Coins add up over lost rounds, 40 + 40 = 80, while the map's sniper level stays at 1.
        Run("click RestartBtn", "end SniperMode lose 3 0 2 10 40", "click Cancel");
        Assert.Equal("YOU FAIL", host.LabelText("result"));
        Assert.Equal(1, GameR.modeManager.getSniperModeLevel(0));
        Assert.Equal(80, Player.coins);
    }

    [Fact]
    public void ResultsButtons()
    {
        GangsterManagerS.curSelectLevel = 1;
        ZombieQModeManager.curSelectLevel = 1;
        Play(1);
        Run("end SniperMode win 5 1 5 10 0");
        // Blood is lowered so that RestartBtn can be seen to refill it to 100 while keeping level
        // 1.
        Player.blood = 20;
        Run("click RestartBtn");
        Assert.Equal(1, GangsterManagerS.curSelectLevel);
        Assert.Equal(100, Player.blood);
        Assert.Equal(GameState.FREEMORG, GameR.gameState);
        // A restart replays the same zombie level, so after two wins the label still reads L:1.
        Run("end ZombieMode win 5 1 5 10 0", "click RestartBtn", "end ZombieMode win 5 1 5 10 0");
        Assert.Equal("L:1", host.LabelText("level"));
        Run("click NextLevelBtn");
        Assert.False(over.qOver.activeSelf);
        Assert.Equal(GameState.FREEMORG, GameR.gameState);
        // Each of these buttons is checked only by the line it prints.
        Run("end SniperMode win 5 1 5 10 0", "click RankBtn", "click RateBtn", "click ShareBtn", "click MoreBtn", "click GetFreeCoins");
        Assert.Contains("[platform] submitScore " + GPGSIds.leaderboard_ice_brick_level_rank + " 2", Printed());
        Assert.Contains("[platform] RateGame", Printed());
        Assert.Contains("[platform] ShareOther", Printed());
        // Printed splits the output into whole lines, so each Contains here matches a line
        // exactly, and the bare ShowRewardAds line is not satisfied by the -1 line.
        Assert.Contains("[ads] ShowRewardAds -1", Printed());
        Assert.Contains("[ads] ShowRewardAds", Printed());
        Run("click MenuBtn");
        Assert.Equal(1f, over.slider.value);
        Assert.Equal("UI2", host.scene);
        Assert.Equal(1, PlayerPrefs.GetInt("YDCount", 0));
    }

    [Fact]
    public void PauseShowsSettingsResumesAndExits()
    {
        Play(2);
        Run("click Pause");
        Assert.Equal(GameState.PAUSE, GameR.gameState);
        Assert.Equal(0f, Time.timeScale);
        // The slider is expected at 0.49 by default; 0.24 gives sensitivity 0.50 and 0.74 gives
        // smoothing 1.50, shown with two decimals.
        Assert.Equal(0.49f, PauseUI.pauseUIScript.sensitivity.value, 3);
        Run("slide sensitivity 0.24", "slide smoothSpeedSlider 0.74");
        Assert.Equal(new[] { "0.50", "1.50" }, new[] { host.LabelText("sensitivityValue"), host.LabelText("smoothSpeedLabel") });
        Run("click Resume");
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(GameState.GAMEPLAY, GameR.gameState);
        Assert.True(PlayUI.playUIScript.playObj.activeSelf);
        // Exit must put timeScale back to 1, because pausing set it to 0.
        Run("click Pause", "click Exit");
        Assert.Equal("UI2", host.scene);
        Assert.Equal(1f, Time.timeScale);
        // A fresh start reloads the settings, so the values chosen while paused must have been
        // saved.
        GameR.Start();
        Assert.Equal(new[] { 0.5f, 1.5f }, new[] { GameR.sensitivityValue, GameR.smoothSpeed });
    }
}

/*
 * Drives the store screen through host clicks, slides and keys, and checks which tab is shown, the
 * game state, the labels and the saved results. Those results are coins, weapon unlocks, clips and
 * the equipped gun, medical kits, defense level and settings. Platform and ad requests are checked
 * by the console lines they print.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StoreTests : HostTest
{
    Store store => Store.storeScript;

    [Fact]
    public void EachTabShowsAloneWithItsStateAndTheHeader()
    {
        GameR.propManager.getMedical().setCount(2, false);
        Player.setCoins(70);
        Run("click Store");
        GameObject[] tabs = { store.map, store.weapon, store.shop, store.defense, store.set };
        string[] buttons = { "TabMap", "Weapon", "Shop", "Defense", "Set" };
        GameState[] states = { GameState.MAP, GameState.WEAPON, GameState.SHOP, GameState.DEFENSE, GameState.SET };
        // Each tab button must leave exactly its own tab active in the hierarchy and set its
        // state.
        for (int i = 0; i < tabs.Length; i++)
        {
            Run("click " + buttons[i]);
            Assert.Equal(states[i], GameR.gameState);
            Assert.Equal(new[] { tabs[i] }, tabs.Where(tab => tab.activeInHierarchy));
        }
        Assert.Equal("2", host.LabelText("medical"));
        Assert.Equal("70", host.LabelText("coins"));
    }

    [Fact]
    public void MapTabOpensTheLevelPanelAndPicksOnlyUnlockedLevels()
    {
        GameR.modeManager.setSniperModeLevel(1, 3);
        GangsterManagerS.curSelectLevel = -1;
        Run("click Store");
        // Sniper level index 1 shows on the second map's label, so map k's label reads level index
        // k - 1, and unset maps show 1.
        Assert.Equal(new[] { "1", "3" }, new[] { host.LabelText("rankScore1"), host.LabelText("rankScore2") });
        Run("click Map2");
        Assert.Equal(2, GameR.mapManager.curMapIndex);
        Assert.Equal(GameState.LEVEL, GameR.gameState);
        Assert.Equal("3", host.LabelText("highestLevel"));
        // Level 4 is above the highest level, 3, so the pick is refused and the level stays -1.
        Run("click Level4");
        Assert.Equal(-1, GangsterManagerS.curSelectLevel);
        Run("click Level3");
        Assert.Equal(3, GangsterManagerS.curSelectLevel);
        Run("click Back");
        Assert.Equal(GameState.MAP, GameR.gameState);
        Assert.Null(host.LabelText("highestLevel"));
        // Escape in the level panel is expected to act like Back.
        Run("click Map2", "key Escape");
        Assert.Equal(GameState.MAP, GameR.gameState);
        Assert.Null(host.LabelText("highestLevel"));
    }

    [Fact]
    public void RankButtonSubmitsTheMapsLevelToItsLeaderboard()
    {
        GameR.modeManager.setSniperModeLevel(1, 4);
        Run("click Store", "click Rank2");
        Assert.Contains("[platform] submitScore " + GPGSIds.leaderboard_desert_level_rank + " 4", Printed());
        Assert.Contains("[platform] ShowLeaderboards", Printed());
    }

    /// <summary>
    /// With sniper level 5 on map index 2, Play picks level 5, shows the loading panel and starts
    /// the map3 load, which the host's frame end completes.
    /// </summary>
    [Fact]
    public void PlayTakesTheHighestLevelAndLoadsTheMap()
    {
        GameR.modeManager.setSniperModeLevel(2, 5);
        GangsterManagerS.curSelectLevel = -1;
        Run("click Store", "click Map3", "click Play");
        Assert.Equal(5, GangsterManagerS.curSelectLevel);
        Assert.True(store.loading.activeSelf);
        Assert.Contains("[application] scene loaded: map3", Printed());
        Assert.Equal("map3", host.scene);
    }

    [Fact]
    public void WeaponTabShowsUnlocksEquipsAndSellsClips()
    {
        // LW2 selects weapon index 1, the AWP, whose row in WeaponManagerR gives attack 90, reload
        // 3.5 and price 3000.
        Run("click Store", "click Weapon", "click LW2");
        Assert.Equal(new[] { "AWP", "90", "3.5S", "3000" }, new[] { "wpName", "force", "reload", "wpPrice" }.Select(host.LabelText));
        Assert.Equal("AWP", store.selectedWp.spriteName);
        Run("click BuyClipsButton");
        Assert.Equal(GameStringR.cantBuyBullet, host.LabelText("msg"));
        // The default coins are not enough to unlock, so the AWP stays locked.
        Run("click UnlockButton");
        Assert.False(GameR.weaponManager.GetWeapon(1).active);
        Player.setCoins(3300);
        // With 3300 coins, unlocking costs 3000 and leaves 300, and five clips at 40 each cost
        // 200. Clips go from the default 3 to 8 and coins to 100, and the unlock also equips the
        // AWP.
        Run("click UnlockButton", "click BuyClipsButton");
        Assert.True(GameR.weaponManager.CheckCurGunEquiped(1));
        Assert.Equal(new[] { "8", "200" }, new[] { host.LabelText("clips"), host.LabelText("clipPrice") });
        Assert.Equal("100", host.LabelText("coins"));
        Assert.Contains("[sound] buyBullet", Printed());
        Run("click LW1", "click EquipButton");
        Assert.Contains("[sound] equip", Printed());
        // A new manager reads the equipped index and the AWP's unlock and clips back from the
        // saved keys.
        WeaponManagerR saved = new WeaponManagerR();
        Assert.True(saved.CheckCurGunEquiped(0));
        Assert.True(saved.GetWeapon(1).active);
        Assert.Equal(8, saved.GetWeapon(1).clips);
    }

    [Fact]
    public void ShopButtonsAskForRewardAds()
    {
        Run("click Store", "click Shop", "click CoinsButton", "click WatchAdButton");
        // Only the argument-free ShowRewardAds lines are counted, one for each button, so the -1
        // form is not counted.
        Assert.Equal(2, Printed().Count(line => line == "[ads] ShowRewardAds"));
    }

    [Fact]
    public void DefenseTabBuysKitsAndUpgrades()
    {
        Player.setCoins(1200);
        // The kit count is expected not to go below 1; two Adds make 3 kits for 150, or 50 each,
        // and buying leaves 1200 - 150 = 1050.
        Run("click Store", "click Defense", "click Reduce");
        Assert.Equal("1", host.LabelText("medicalCount"));
        Run("click Add", "click Add");
        Assert.Equal("150", host.LabelText("medicalPrice"));
        Run("click BuyM");
        Assert.Equal("3", host.LabelText("medical"));
        Assert.Equal(1050, Player.coins);
        // After two Upgrade clicks, level 2 is expected, with only needCoinsUpgrade(2) taken from
        // 1050.
        Run("click Upgrade", "click Upgrade");
        Assert.Equal("Defense:2", host.LabelText("defensePoint"));
        Assert.Equal(1050 - NumericalZombieModeManager.needCoinsUpgrade(2), Player.coins);
        Assert.Equal(2, new PlayerR().deflevel);
    }

    [Fact]
    public void SetTabSlidersChangeTheSettings()
    {
        Run("click Store", "click Set");
        Assert.Equal(0.49f, store.sensitivity.value, 3);
        // The slider positions 0.24 and 0.74 are expected to give sensitivity 0.50 and smoothing
        // 1.50.
        Run("slide sensitivity 0.24", "slide smoothSpeedSlider 0.74");
        Assert.Equal(new[] { 0.5f, 1.5f }, new[] { GameR.sensitivityValue, GameR.smoothSpeed });
        Assert.Equal(new[] { "0.50", "1.50" }, new[] { host.LabelText("sensitivityV"), host.LabelText("smoothSpeedLabel") });
    }

    [Fact]
    public void BackAndEscapeLeaveTheStoreAndEscapeQuits()
    {
        Run("click Store");
        Assert.True(store.map.activeInHierarchy);
        Run("click Back");
        Assert.Equal(GameState.MENU, GameR.gameState);
        Assert.False(store.storeObj.activeSelf);
        // Escape from a tab returns to the menu, and only a second Escape on the menu asks to
        // quit.
        Run("click Store", "click Weapon", "key Escape");
        Assert.Equal(GameState.MENU, GameR.gameState);
        Assert.True(Menu.menuScript.menuObj.activeSelf);
        Assert.DoesNotContain("[application] Quit", Printed());
        Run("key Escape");
        Assert.Contains("[application] Quit", Printed());
    }

    [Fact]
    public void ExtrasReachAchievementsRatingAndAds()
    {
        GameR.modeManager.setSniperModeLevel(3, 20);
        // Sniper level 20 on map index 3 is expected to unlock three achievements in order, told
        // apart by the third '_'-separated field of each printed line.
        Run("click Store", "click ACHV", "click Rate", "click Game1", "click GetFreeCoins");
        string[] printed = Printed();
        Assert.Equal(new[] { "PRIMARY", "SENIOR", "ADVANCED" }, printed.Where(line => line.Contains("unlockAchievement")).Select(line => line.Split('_')[2]));
        Assert.Contains("[platform] ShowAchievements", printed);
        Assert.Contains("[platform] RateGame", printed);
        Assert.Contains("[platform] OpenDownload YOUR_APP_PACKAGE_ID", printed);
        Assert.Contains("[ads] ShowRewardAds -1", printed);
    }
}

/*
 * Checks the coin rule of Shop.Buy, the carry-over of prop durability between items, and that
 * levels and stars are saved per mode, map and level, reading each back through a fresh object.
 */
using Xunit;

public class RulesTests : HostTest
{
    [Fact]
    public void ShopBuyTakesCoinsOnlyWhenThereAreEnough()
    {
        // With 100 coins, 3 * 50 = 150 is more than 100, so nothing is taken; 2 * 50 = 100 is not
        // less than 100, so it passes and leaves 0, which a new PlayerR also reads.
        Player.setCoins(100);
        Assert.Equal(0, Shop.Buy(3, 50));
        Assert.Equal(100, Player.coins);
        Assert.Equal(2, Shop.Buy(2, 50));
        Assert.Equal(0, new PlayerR().coins);
    }

    [Fact]
    public void UsedUpPropStartsTheNextAtFullDurability()
    {
        PropR armor = GameR.propManager.getCurSelectedArmor();
        int full = armor.getDamage();
        // When the count drops from 2 to 1, the next item is expected at full durability; raising
        // the count from 1 to 3 is expected to keep the current durability of 2.
        armor.setCount(2, false);
        armor.setDamage(1, false);
        armor.setCount(1, false);
        Assert.Equal(full, armor.getDamage());
        armor.setDamage(2, false);
        armor.setCount(3, false);
        Assert.Equal(2, new PropManagerR().getCurSelectedArmor().getDamage());
    }

    [Fact]
    public void LevelsAndStarsAreKeptPerModeMapAndLevel()
    {
        ModeManagerR modes = GameR.modeManager;
        modes.setSniperModeLevel(1, 4);
        modes.setBombBreakModeLevel(2, 3);
        modes.setStars(GameMode.ZombieMode, 1, 2, 3);
        // Maps and levels never set are expected to read level 1 and 0 stars.
        ModeManagerR saved = new ModeManagerR();
        Assert.Equal(new[] { 1, 4, 1 }, new[] { saved.getSniperModeLevel(0), saved.getSniperModeLevel(1), saved.getSniperModeLevel(2) });
        Assert.Equal(new[] { 1, 3 }, new[] { saved.getBombBreakModeLevel(1), saved.getBombBreakModeLevel(2) });
        Assert.Equal(1, saved.getHostageRescueModeLevel(2));
        Assert.Equal(3, saved.getStars(GameMode.ZombieMode, 1, 2));
        Assert.Equal(0, saved.getStars(GameMode.BreakBomb, 1, 2));
        Assert.Equal(0, saved.getStars(GameMode.ZombieMode, 0, 2));
        Assert.Equal(0, saved.getStars(GameMode.ZombieMode, 1, 3));
    }
}

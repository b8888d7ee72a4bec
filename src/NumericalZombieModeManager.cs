public static class NumericalZombieModeManager
{
    /// <summary>
    /// Coins that defense level `level` costs: 500 per level.
    /// </summary>
    public static int needCoinsUpgrade(int level)
    {
        return level * 500;
    }
}

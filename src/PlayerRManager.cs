public static class PlayerRManager
{
    /// <summary>
    /// Made by GameR.Start.
    /// </summary>
    public static PlayerR player;
}

/// <summary>
/// Sniper mode's round counters, set by the gameplay.
/// </summary>
public static class GangsterManagerS
{
    /// <summary>
    /// -1 while no level is picked.
    /// </summary>
    public static int curSelectLevel = -1;
    public static int gCountKilled_DefaultMode;
    public static int headshots;
    public static float playTime;
}

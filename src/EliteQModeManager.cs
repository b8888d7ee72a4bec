/// <summary>
/// Elite mode's round counters, set by the gameplay.
/// </summary>
public static class EliteQModeManager
{
    public static int killedCount;
    public static int headshots;
    public static float playTime;
}

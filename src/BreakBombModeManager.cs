/// <summary>
/// BreakBomb mode's round counters, set by the gameplay.
/// </summary>
public static class BreakBombModeManager
{
    public static int curSelectLevel = 1;
    public static int killedCount;
    public static int headshots;
    public static float playTime;
}

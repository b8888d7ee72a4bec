/// <summary>
/// Competitive and Knife mode's round counters, set by the gameplay.
/// </summary>
public static class GangsterQModeManager
{
    public static int killedCount;
    public static int headshots;
    public static float playTime;
}

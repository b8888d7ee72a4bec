/// <summary>
/// State enum of HostageGangster.
/// </summary>
public enum HIDE
{
    /// <summary>
    /// Same members in the same order as FINDINGPLAYER, so values match.
    /// </summary>
    None,
    Hide_Stand_Walk_AK47,
    RUN_AK47,
    Hide_Stand_Walk_ShotGun,
    RUN_ShotGun
}

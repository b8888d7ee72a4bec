/// <summary>
/// State enum of HostageGangster.
/// </summary>
public enum RELOAD
{
    /// <summary>
    /// None is 0, so an unset RELOAD reads as None.
    /// </summary>
    None,
    Run_Reload_AK47,
    Stand_Reload_AK47,
    Crouch_Reload_AK47,
    Run_Reload_ShotGun,
    Stand_Reload_ShotGun,
    Crouch_Reload_ShotGun
}

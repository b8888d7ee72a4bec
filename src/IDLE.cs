/// <summary>
/// State enum of HostageGangster.
/// </summary>
public enum IDLE
{
    /// <summary>
    /// None is 0, so an unset IDLE field reads as None.
    /// </summary>
    None,
    Walk_Free,
    Idle_Stand1,
    Idle_Stand2_ShotGun,
    RUN_ShotGun,
    Walk_Free2,
    Idle_Stand12,
    Walk_Free_AK47,
    RUN_AK47
}

/// <summary>
/// State enum of HostageGangster.
/// </summary>
public enum READYFIGHT
{
    /// <summary>
    /// None is 0, so an unset READYFIGHT reads as None.
    /// </summary>
    None,
    Idle_Crouch_AK47,
    Idle_Stand_AK47,
    Hide_Stand_Idle_AK47,
    Idle_Crouch_ShotGun,
    Idle_Stand_ShotGun,
    Hide_Stand_Idle_ShotGun
}

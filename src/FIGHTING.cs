/// <summary>
/// State enum of HostageGangster.
/// </summary>
public enum FIGHTING
{
    /// <summary>
    /// None is the default value 0.
    /// </summary>
    None,
    Hide_Stand_Walk_AK47,
    Hide_Stand_Walk_ShotGun,

    /// <summary>
    /// Each weapon and aim block lists its walk, run-shoot, run, stand and crouch members in the
    /// same order.
    /// </summary>
    Walk_ShootFront_AK47,
    Run_ShootFront_AK47,
    RUN_AK47,
    Stand_ShootFront_AK47,
    Crouch_ShootFront_AK47,

    Walk_ShootFront_ShotGun,
    Run_ShootFront_ShotGun,
    RUN_ShotGun,
    Stand_ShootFront_ShotGun,
    Crouch_ShootFront_ShotGun,

    /// <summary>
    /// The ShootUp blocks repeat the ShootFront layout; the members ending in 2 are separate
    /// values, not aliases.
    /// </summary>
    Walk_ShootUp_Ak47,
    Run_ShootUp_AK47,
    RUN_AK472,
    Stand_ShootUp_AK47,
    Crouch_ShootUp_Ak47,

    Walk_ShootUp_ShotGun,
    Run_ShootUp_ShotGun,
    RUN_ShotGun2,
    Stand_StootUp_ShotGun,
    Crouch_ShootUp_ShotGun,
}

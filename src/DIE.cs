/// <summary>
/// State enum of HostageGangster.
/// </summary>
public enum DIE
{
    /// <summary>
    /// None is 0, so an unset DIE field reads as None.
    /// </summary>
    None,
    Die_Crouch_AK47,
    Die_Crouch_ShotGun,
    Die_FrontDown,
    Die_BackDown,
    Die_LeftDown,
    Die_RightDown
}

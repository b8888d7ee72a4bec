/// <summary>
/// Finding-player sub-states per gun; None is the default value 0.
/// </summary>
public enum FINDINGPLAYER
{
	None,
    Hide_Stand_Walk_AK47,
    RUN_AK47,
    Hide_Stand_Walk_ShotGun,
    RUN_ShotGun
}

/// <summary>
/// Four hostage role states; Stand is the default value 0.
/// </summary>
public enum HostageRoleState
{
    Stand,
    Up,
    Down,
    Walk
}

/// <summary>
/// Eleven role animation kinds; IdleAnim is the default value 0.
/// </summary>
public enum RoleAnim
{
    IdleAnim,
    WalkAnim,
    RunAnim,
    WalkShootAnim,
    RunShootAnim,
    ShootAnim,
    ReloadAnim,
    DieAnim,
    WalkRunAnim,
    WalkRunStopShootAnim,
    HitedAnim
}

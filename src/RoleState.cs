/// <summary>
/// Role behaviour states; None, value 0, is the default, followed by fifteen named states.
/// </summary>
public enum RoleState
{
    None,
    Idle,
    Hide,
    RandomWalk,
    ReadyFight,
    Fighting,
    FightingDestroyObj,
    FightingEggObj,
    FindingPlayer,
    FindingDestroyObj,
    FindingEggObj,
    Reload,
    Die,
    Hited,
    NurseHostage,
    SeekHostage
}

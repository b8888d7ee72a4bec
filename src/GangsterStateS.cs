/// <summary>
/// State enum of HostageGangster.
/// </summary>
public enum GangsterStateS
{
    /// <summary>
    /// Idle is 0, the default for an unset field.
    /// </summary>
    Idle,
    ReadyFight,
    Hide,
    Fighting,
    FindingPlayer,
    Reload,
    Die
}

/// <summary>
/// Game modes; CompetitiveMode is the default value 0.
/// </summary>
public enum GameMode {
    CompetitiveMode,
    ZombieMode,
    EliteMode,
    SniperMode,
    KnifeMode,
    MixedMode,
    HostageRescue,
    BreakBomb
}

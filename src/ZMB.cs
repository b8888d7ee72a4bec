/// <summary>
/// Three enemy ranks; Zombie, value 0, is the default.
/// </summary>
public enum ZMB
{
    Zombie,
    MediumBoss,
    Boss
}

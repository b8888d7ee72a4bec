/// <summary>
/// Three enemy kinds, two zombie types and Boss; Zombie1 is 0.
/// </summary>
public enum ZType
{
    Zombie1,
    Zombie2,
    Boss
}

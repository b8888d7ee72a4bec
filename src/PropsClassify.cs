/// <summary>
/// Prop categories; ALL, value 0, comes before six specific kinds.
/// </summary>
public enum PropsClassify
{
    ALL,
    Gloves,
    Armor,
    Medical,
    Grenade,
    Decoy,
    Radar
}

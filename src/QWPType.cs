/// <summary>
/// enum QWPType weapon category.
/// </summary>
public enum QWPType
{
    /// <summary>
    /// ALLWP is 0, the default for an unset field.
    /// </summary>
    ALLWP,
    HeavyMachineGun,
    RIFLEWP,
    SHOTGUN,
    SNIPERWP,
    HANDGUN,
    MAINGUN,
    SUBGUN
}

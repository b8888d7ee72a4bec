/// <summary>
/// enum GUNS gun kind.
/// </summary>
public enum GUNS
{
    M16,
    AWP,
    AK47,
    SL8G,
    AS50,
    M400,
    WA2000,
    deagle,
    BOMB,
    /// <summary>
    /// NULL is an ordinary member with value 9, not a null reference.
    /// </summary>
    NULL
}

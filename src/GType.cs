/// <summary>
/// enum GType gun type.
/// </summary>
public enum GType
{
    /// <summary>
    /// GTAK47 is 0, the default for an unset field.
    /// </summary>
    GTAK47,
    GTM4,
    GTSNIPER,
    GTKNIFE
}

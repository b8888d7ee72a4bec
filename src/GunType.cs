/// <summary>
/// enum GunType gun type.
/// </summary>
public enum GunType
{
    /// <summary>
    /// AK47 is 0 and ShotGun is 1, by order.
    /// </summary>
    AK47,
    ShotGun
}

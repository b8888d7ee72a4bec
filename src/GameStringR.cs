/// <summary>
/// Holds the message text for buying clips of a weapon that is still locked.
/// </summary>
public static class GameStringR
{
    public static string cantBuyBullet = "Unlock this weapon before buying clips.";
}

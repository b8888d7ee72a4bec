/// <summary>
/// Pays for purchases with the player's coins.
/// </summary>
public static class Shop
{
    /// <summary>
    /// Takes count * price coins and returns count; when the coins are short, takes nothing and
    /// returns 0.
    /// </summary>
    public static int Buy(int count, int price)
    {
        PlayerR player = PlayerRManager.player;
        if (player.coins < count * price)
        {
            return 0;
        }
        player.setCoins(player.coins - count * price);
        return count;
    }
}

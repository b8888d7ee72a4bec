using UnityEngine;

/// <summary>
/// The player's saved data, and the hits and shots of the running round.
/// </summary>
public class PlayerR
{
    public int coins;
    public int deflevel;
    public int blood = 100;
    public int shoothited;
    public int shootCount;
    public int rateCount;

    public PlayerR()
    {
        coins = PlayerPrefs.GetInt("coins", 0);
        deflevel = PlayerPrefs.GetInt("deflevel", 1);
        rateCount = PlayerPrefs.GetInt("rateCount", 0);
    }

    public void setCoins(int value)
    {
        coins = value;
        PlayerPrefs.SetInt("coins", value);
    }

    public void setDefLevel(int value)
    {
        deflevel = value;
        PlayerPrefs.SetInt("deflevel", value);
    }

    public void AddRateCount()
    {
        rateCount++;
        PlayerPrefs.SetInt("rateCount", rateCount);
    }

    public void addKillCount(int count)
    {
        AddSaved("killCount", count);
    }

    /// <summary>
    /// Competitive mode statistics.
    /// </summary>
    public void setCTJ(bool win, int kills, int headshots)
    {
        AddModeStats("Competitive", win, kills, headshots);
    }

    /// <summary>
    /// Sniper mode statistics.
    /// </summary>
    public void setSTJ(bool win, int kills, int headshots)
    {
        AddModeStats("Sniper", win, kills, headshots);
    }

    /// <summary>
    /// Knife mode statistics.
    /// </summary>
    public void setKTJ(bool win, int kills, int headshots)
    {
        AddModeStats("Knife", win, kills, headshots);
    }

    /// <summary>
    /// Elite mode statistics.
    /// </summary>
    public void setETJ(bool win, int kills, int headshots)
    {
        AddModeStats("Elite", win, kills, headshots);
    }

    /// <summary>
    /// Adds one game, one win when won, the kills and the headshots to the mode's saved totals.
    /// </summary>
    void AddModeStats(string mode, bool win, int kills, int headshots)
    {
        AddSaved(mode + "Games", 1);
        AddSaved(mode + "Wins", win ? 1 : 0);
        AddSaved(mode + "Kills", kills);
        AddSaved(mode + "Headshots", headshots);
    }

    static void AddSaved(string key, int count)
    {
        PlayerPrefs.SetInt(key, PlayerPrefs.GetInt(key, 0) + count);
    }
}

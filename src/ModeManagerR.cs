/*
 * Keeps the chosen mode and saved progress. Each level or star getter reads its PlayerPrefs key
 * directly, and each setter writes it. zombieModeLevel alone is kept in a field: it is read once
 * at construction and then updated together with its key by SetZombieModeLevel.
 */
using UnityEngine;

/// <summary>
/// The mode being played, the highest unlocked level per mode and map (map indexes 0 to 3), and
/// the stars won per mode, map and level.
/// </summary>
public class ModeManagerR
{
    public GameMode curMode = GameMode.SniperMode;
    public int zombieModeLevel = PlayerPrefs.GetInt("zombieModeLevel", 1);

    public int getSniperModeLevel(int map)
    {
        return GetLevel("Sniper", map);
    }

    public void setSniperModeLevel(int map, int level)
    {
        SetLevel("Sniper", map, level);
    }

    public int getBombBreakModeLevel(int map)
    {
        return GetLevel("BombBreak", map);
    }

    public void setBombBreakModeLevel(int map, int level)
    {
        SetLevel("BombBreak", map, level);
    }

    public int getHostageRescueModeLevel(int map)
    {
        return GetLevel("HostageRescue", map);
    }

    public void setHostageRescueModeLevel(int map, int level)
    {
        SetLevel("HostageRescue", map, level);
    }

    public void SetZombieModeLevel(int level)
    {
        zombieModeLevel = level;
        PlayerPrefs.SetInt("zombieModeLevel", level);
    }

    public int getStars(GameMode mode, int map, int level)
    {
        // The key joins the mode name, map and level. For example, SniperMode, map 2, level 3
        // gives StarsSniperMode2_3. A pair never saved reads as 0 stars.
        return PlayerPrefs.GetInt("Stars" + mode + map + "_" + level, 0);
    }

    public void setStars(GameMode mode, int map, int level, int stars)
    {
        PlayerPrefs.SetInt("Stars" + mode + map + "_" + level, stars);
    }

    int GetLevel(string mode, int map)
    {
        // Keys look like SniperLevel0 for map index 0. A map never saved reads as level 1, so its
        // first level counts as unlocked.
        return PlayerPrefs.GetInt(mode + "Level" + map, 1);
    }

    void SetLevel(string mode, int map, int level)
    {
        PlayerPrefs.SetInt(mode + "Level" + map, level);
    }
}

using UnityEngine;

/// <summary>
/// The map being played, 1 to 4.
/// </summary>
public class MapManagerR
{
    public int curMapIndex = PlayerPrefs.GetInt("curMapIndex", 1);

    public void SetCurMapIndex(int index)
    {
        curMapIndex = index;
        PlayerPrefs.SetInt("curMapIndex", index);
    }
}

using UnityEngine;

/// <summary>
/// The running round's manager; it registers itself with GameR when the round starts.
/// </summary>
public class GameManagerR : MonoBehaviour
{
    /// <summary>
    /// Coins the round pays, set by the gameplay.
    /// </summary>
    public static int rewardCoins;
    public bool bWin;

    /// <summary>
    /// The round's screen effects, hidden when the results show.
    /// </summary>
    public GameObject[] effects;

    void Start()
    {
        GameR.gameManager = this;
    }

    /// <summary>
    /// Counts a round left for the menu.
    /// </summary>
    public void AddYDCount()
    {
        PlayerPrefs.SetInt("YDCount", PlayerPrefs.GetInt("YDCount", 0) + 1);
    }

    public void ClearEffect()
    {
        foreach (GameObject effect in effects)
        {
            effect.SetActive(false);
        }
    }
}

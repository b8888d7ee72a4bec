using UnityEngine;

/// <summary>
/// Prompt asking the player to rate the game.
/// </summary>
public class PlayRateFps1 : MonoBehaviour
{
    public static PlayRateFps1 playRateScript;
    public GameObject rateObj;

    void Start()
    {
        playRateScript = this;
        rateObj.SetActive(false);
    }

    public void ShowPlayRate()
    {
        rateObj.SetActive(true);
    }
}

using UnityEngine;

/// <summary>
/// In-round panel, shown when its scene starts; its Pause button opens PauseUI.ShowQPause.
/// </summary>
public class PlayUI : MonoBehaviour
{
    public static PlayUI playUIScript;
    public GameObject playObj;

    void Start()
    {
        playUIScript = this;
        ShowPlay(true);
    }

    public void ShowPlay(bool bShow)
    {
        if (bShow)
        {
            GameR.SetGameState(GameState.GAMEPLAY);
        }
        playObj.SetActive(bShow);
    }
}

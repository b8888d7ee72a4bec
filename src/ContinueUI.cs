using UnityEngine;

/// <summary>
/// Offer to continue after a lost round; declining it goes to the results.
/// </summary>
public class ContinueUI : MonoBehaviour
{
    public static ContinueUI continueUIScript;
    public GameObject continueObj;

    void Start()
    {
        continueUIScript = this;
        continueObj.SetActive(false);
    }

    public void ShowContinue(bool bShow)
    {
        if (bShow)
        {
            GameR.SetGameState(GameState.CONTINUE);
        }
        continueObj.SetActive(bShow);
    }

    public void ContinueBtnResponse()
    {
        if ("Cancel".Equals(BtnClick.btnname))
        {
            ShowContinue(false);
            OverUI.overUIScript.ShowOverWait();
        }
    }
}

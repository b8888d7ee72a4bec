/*
 * Holds the pre-round panel: Start registers the instance and hides the panel, and ShowFreeMOrG
 * shows or hides it, setting the state to FREEMORG when shown.
 */
using UnityEngine;

/// <summary>
/// Panel shown before a round.
/// </summary>
public class FreeMOrGUI : MonoBehaviour
{
    public static FreeMOrGUI freeMOrGUIScript;
    public GameObject freeMOrGObj;

    void Start()
    {
        freeMOrGUIScript = this;
        freeMOrGObj.SetActive(false);
    }

    public void ShowFreeMOrG(bool bShow, int freeM, int freeG)
    {
        if (bShow)
        {
            GameR.SetGameState(GameState.FREEMORG);
        }
        freeMOrGObj.SetActive(bShow);
    }
}

using UnityEngine;

/// <summary>
/// Main menu panel, shown at start; its store button opens the store on the map tab.
/// </summary>
public class Menu : MonoBehaviour
{
    public static Menu menuScript;
    public GameObject menuObj;

    void Start()
    {
        menuScript = this;
        ShowMenu(true);
    }

    public void ShowMenu(bool bShow)
    {
        if (bShow)
        {
            GameR.SetGameState(GameState.MENU);
        }
        menuObj.SetActive(bShow);
    }

    public void MenuBtnResponse()
    {
        switch (BtnClick.btnname)
        {
            case "Exit":
                Application.Quit();
                break;

            case "Store":
                ShowMenu(false);
                Store.storeScript.ShowStore(true, GameState.MAP);
                break;
        }
    }
}

using UnityEngine;

/// <summary>
/// Level panel of the current map. Level buttons are named "Level" and the level number; only an
/// unlocked level can be picked.
/// </summary>
public class LevelS : MonoBehaviour
{
    public static LevelS levelScript;
    public GameObject levelObj;
    public UILabel highestLevel;

    void Start()
    {
        levelScript = this;
        ShowLevelS(false);
    }

    public void ShowLevelS(bool bShow)
    {
        if (bShow)
        {
            GameR.SetGameState(GameState.LEVEL);
            highestLevel.text = "" + GameR.modeManager.getSniperModeLevel(GameR.mapManager.curMapIndex - 1);
        }
        levelObj.SetActive(bShow);
    }

    public void LevelBtnResponse()
    {
        if ("Back".Equals(BtnClick.btnname))
        {
            ShowLevelS(false);
            Store.storeScript.ShowStore(true, GameState.MAP);
        }
        else if (BtnClick.btnname.StartsWith("Level"))
        {
            int level = int.Parse(BtnClick.btnname.Replace("Level", ""));
            if (level <= GameR.modeManager.getSniperModeLevel(GameR.mapManager.curMapIndex - 1))
            {
                GangsterManagerS.curSelectLevel = level;
            }
        }
    }
}

/*
 * Runs the out-of-game store: a root object holding five tabs (map, weapon, shop, defense, set),
 * of which ShowStore leaves at most one visible. Each Show method records its tab in GameR's game
 * state, and Update reads that state to turn Escape into a "Back" or "Exit" press. Every button
 * handler reads the static BtnClick.btnname, so the name must be set before the handler is called.
 * Purchases go through Shop.Buy, whose positive result is the amount bought. curSWp holds the
 * selected weapon between presses, and Play loads the current map's scene asynchronously.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Store : MonoBehaviour
{
    /// <summary>
    /// Set to the running instance in Start; Update reaches the menu and level screens through
    /// similar static instances.
    /// </summary>
    public static Store storeScript;
    public GameObject storeObj;

    public GameObject map;
    public GameObject weapon;
    public GameObject shop;
    public GameObject defense;
    public GameObject set;
    public GameObject loading;

    public UILabel medical,coins;

    /// <summary>
    /// ShowMap writes indices 0 to 3, so at least four labels are needed.
    /// </summary>
    public UILabel[] rankScores;
	
	/// <summary>
	/// One sprite per weapon slot; slot i shows GetWeapon(i), so there must be no more slots than
	/// the weapon manager has weapons.
	/// </summary>
	public UISprite[] wps;
	
	public UILabel force,frate,reload,clips,capacity,wpName,wpPrice,clipPrice;
	public GameObject equipBtn;
	public GameObject equip;
	public GameObject buyClips;
	public UISprite selectedWp;

    /// <summary>
    /// Zero-based, while the LW buttons are one-based: "LW3" selects 2.
    /// </summary>
    private int curSWp = 0;
    public Transform selectWpBg;

	
	/// <summary>
	/// medicalCount's text is the quantity to buy and is parsed back with int.Parse, so it must
	/// always hold an integer; Reduce keeps it at 1 or more.
	/// </summary>
	public UILabel medicalCount,medicalPrice;
	public UILabel defensePoint,inputCoins, updateToNeed;
    public GameObject watchAds;

    /// <summary>
    /// Built as "map" plus the current map index, so index 2 loads the scene "map2".
    /// </summary>
    public static string LScene = "map";

    /// <summary>
    /// A slider value v maps to the setting (v + 0.01) * 2; ShowSet applies the inverse.
    /// </summary>
    public UISlider sensitivity;
    public UILabel sensitivityV;
    public UISlider smoothSpeedSlider;
    public UILabel smoothSpeedLabel;

    void Start()
    {
        storeScript = this;
        // Starts hidden; in the hide branch the state argument is not read.
        ShowStore(false, GameState.NATURE);
    }

	void Update(){
       if (Input.GetKeyDown(KeyCode.Escape))
        {
            // While an AdMob ad is showing, Escape is ignored.
            if (Ads.bShowAdmobIng)
            {
                return;
            }
            switch (GameR.gameState)
            {
                case GameState.MENU:
                    // The handlers take no argument and read only BtnClick.btnname, so it is set
                    // before each call; states not listed here ignore Escape.
                    BtnClick.btnname = "Exit";
                    Menu.menuScript.MenuBtnResponse();
                    break;

                case GameState.MAP:
                case GameState.WEAPON:
                case GameState.SHOP:
                case GameState.SET:
                case GameState.DEFENSE:
                    BtnClick.btnname = "Back";
                    StoreBtnResponse();
                    break;

                case GameState.LEVEL:
                    BtnClick.btnname = "Back";
                    LevelS.levelScript.LevelBtnResponse();
                    break;
            }
        }
	}

    /// <summary>
    /// Updates the header labels that a purchase can change.
    /// </summary>
    public void UpdateStore()
    {
        // Concatenating with "" turns the numbers into label text.
        medical.text = "" + GameR.propManager.getMedical().getCount();
        coins.text = "" + PlayerRManager.player.coins;
    }

    /// <summary>
    /// Shows storeObj with the tab that gameState names, or hides it with every tab.
    /// </summary>
    public void ShowStore(bool bShow, GameState gameState)
    {
        if (bShow)
        {
            // Every tab is hidden first, so only the tab chosen below ends up visible; a state not
            // listed, such as MENU, shows the root with no tab.
            map.SetActive(false);
            weapon.SetActive(false);
            shop.SetActive(false);
            defense.SetActive(false);
            set.SetActive(false);
            UpdateStore();

            switch (gameState)
            {
                case GameState.MAP:
                    ShowMap(true);
                    break;

                case GameState.WEAPON:
                    ShowWeapon(true);
                    break;

                case GameState.SHOP:
                    ShowShop(true);
                    break;

                case GameState.DEFENSE:
                    ShowDefense(true);
                    break;
                case GameState.SET:
                    ShowSet(true);
                    break;
            }
            storeObj.SetActive(true);
        }
        else
        {
            // Hiding clears every tab as well as the root, so the next show starts clean.
            map.SetActive(false);
            weapon.SetActive(false);
            shop.SetActive(false);
            defense.SetActive(false);
            set.SetActive(false);
            storeObj.SetActive(false);
        }
    }

    /// <summary>
    /// Btn responses
    /// </summary>
    public bool StoreBtnResponse()
    {
        // Returns true only for the five tab switches; Play, Back and all other buttons return
        // false.
        switch (BtnClick.btnname)
        {
            case "GetFreeCoins":
                AdsManager.ShowRewardAds(-1);
                break;

            case "TabMap":
                ShowStore(true, GameState.MAP);
                return true;

            case "Weapon":
                ShowStore(true, GameState.WEAPON);
                return true;

            case "Shop":
                ShowStore(true, GameState.SHOP);
                return true;

            case "Defense":
                ShowStore(true, GameState.DEFENSE);
                return true;

            case "Set":
                ShowStore(true, GameState.SET);
                return true;

            case "Play":
                if (GangsterManagerS.curSelectLevel == -1)
                {
                    // A level of -1 means none was chosen, so the current map's sniper level is
                    // used; the map index is one-based here, as Rank n reads getSniperModeLevel(n
                    // - 1).
                    GangsterManagerS.curSelectLevel = GameR.modeManager.getSniperModeLevel(GameR.mapManager.curMapIndex - 1);
                }
                // An ad plays before loading only after a game has been played.
                if (Ads.HasPlayedGame) AdsManager.ShowAdsLc();
                ShowLoading();
                return false;

            case "Back":
                ShowStore(false, GameState.MENU);
                Menu.menuScript.ShowMenu(true);
                return false;

            case "Rate":
                GameManager.RateGame();
                return false;

            case "Task":
            	return false;

            case "ACHV":
                // Takes the highest sniper level over maps 0 to 3; the thresholds stack, so a
                // highest level of 25 unlocks the 5, 10 and 20 achievements but not 30 or 50.
                int highest = 0;
                for (int i = 0; i < 4; i++)
                {
                    int mapLevel = GameR.modeManager.getSniperModeLevel(i);
                    if (highest < mapLevel)
                    {
                        highest = mapLevel;
                    }
                }
                if (highest >= 5)
                {
                    GameManager.unlockAchievement(GPGSIds.achievement_primary_hunter);
                }
                if (highest >= 10)
                {
                    GameManager.unlockAchievement(GPGSIds.achievement_senior_hunter);
                }
                if (highest >= 20)
                {
                    GameManager.unlockAchievement(GPGSIds.achievement_advanced_hunter);
                }
                if (highest >= 30)
                {
                    GameManager.unlockAchievement(GPGSIds.achievement_assassin_hunter);
                }
                if (highest >= 50)
                {
                    GameManager.unlockAchievement(GPGSIds.achievement_elite_hunter);
                }
                GameManager.ShowAchievementsRequested();
                break;

            case "Game1":
                GameManager.OpenDownload("YOUR_APP_PACKAGE_ID");
                break;
        }
        return false;
    }

	void ShowLoading(){
		// The loading overlay is shown before the load starts, covering the store while the scene
		// loads.
		loading.SetActive(true);
		StartCoroutine(loadScene());
	}
	
	IEnumerator loadScene(){
        LScene = "map" + GameR.mapManager.curMapIndex;
        // The async operation is kept in GameR.async, and yielding on it waits until the load
        // finishes.
        GameR.async = Application.LoadLevelAsync(LScene);
        yield return GameR.async;
    }

    /// <summary>
    /// Show Map
    /// </summary>
    public void ShowMap(bool bShow)
    {
        if (bShow)
        {
            GameR.SetGameState(GameState.MAP);
            // Each label shows the sniper level reached on map 0 to 3.
            rankScores[0].text = "" + GameR.modeManager.getSniperModeLevel(0);
            rankScores[1].text = "" + GameR.modeManager.getSniperModeLevel(1);
            rankScores[2].text = "" + GameR.modeManager.getSniperModeLevel(2);
            rankScores[3].text = "" + GameR.modeManager.getSniperModeLevel(3);
            map.SetActive(true);
        }
        else
        {
            map.SetActive(false);
        }
    }

    public void MapBtnResponse()
    {
        if (BtnClick.btnname.StartsWith("Map"))
        {
            // "Map2" yields 2; a suffix that is not an integer makes int.Parse throw, and Replace
            // removes every "Map" in the name, not only the prefix.
            int mapIndex = int.Parse(BtnClick.btnname.Replace("Map", ""));
            GameR.mapManager.SetCurMapIndex(mapIndex);
            LevelS.levelScript.ShowLevelS(true);
        }
        else if (BtnClick.btnname.StartsWith("Rank"))
        {
            // "Rank2" submits getSniperModeLevel(1) to the desert board; a number outside 1 to 4
            // leaves id null, and that null is still passed to submitScore.
            int index = int.Parse(BtnClick.btnname.Replace("Rank", ""));
            string id = null;
            switch (index)
            {
                case 1:
                    id = GPGSIds.leaderboard_ice_brick_level_rank;
                    break;

                case 2:
                    id = GPGSIds.leaderboard_desert_level_rank;
                    break;

                case 3:
                    id = GPGSIds.leaderboard_city_level_rank;
                    break;

                case 4:
                    id = GPGSIds.leaderboard_kabul_level_rank;
                    break;
            }
            GameManager.submitScore(id, GameR.modeManager.getSniperModeLevel(index - 1));
            GameManager.ShowLeaderboardsRequested();
        }
    }

    /// <summary>
    /// Show Weapon
    /// </summary>
    public void ShowWeapon(bool bShow)
    {
        if (bShow)
        {
            GameR.SetGameState(GameState.WEAPON);
            // Labels every slot and parks the highlight at the local origin of the selected slot.
            for (int i = 0; i < wps.Length; i++)
            {
                wps[i].transform.Find("Label").GetComponent<UILabel>().text = GameR.weaponManager.GetWeapon(i).name;
                if (i == curSWp)
                {
                    selectWpBg.parent = wps[i].transform;
                    selectWpBg.localPosition = Vector3.zero;
                }
            }
            WeaponR curWp = GameR.weaponManager.GetWeapon(curSWp);
            selectedWp.spriteName = curWp.spriteName;
            force.text = "" + curWp.attackPower;
            frate.text = "" + curWp.FRATES;
            reload.text = "" + curWp.RELOAD + "S";
            clips.text = "" + curWp.clips;
            capacity.text = "" + curWp.bulletsPerClip;
            wpName.text = "" + curWp.name;
            wpPrice.text = "" + curWp.price;
            // Shows the price of five clips, matching the five that BuyClipsButton requests.
            clipPrice.text = "" + 5 * curWp.clipPrice;
            if (GameR.weaponManager.CheckCurGunEquiped(curSWp))
            {
                equip.SetActive(true);
                equipBtn.SetActive(false);
            }
            else
            {
                equip.SetActive(false);
                equipBtn.SetActive(true);
            }
            // An owned weapon hides the price panel and offers clips; an unowned one shows the
            // price and hides both the equip and clip buttons, overriding the choice made just
            // above.
            if (curWp.active)
            {
                wpPrice.transform.parent.gameObject.SetActive(false);
                buyClips.SetActive(true);
            }
            else
            {
                wpPrice.transform.parent.gameObject.SetActive(true);
                equipBtn.SetActive(false);
                buyClips.SetActive(false);
            }
            weapon.SetActive(true);
        }
        else
        {
            weapon.SetActive(false);
        }
    }

    public void WeaponBtnResponse()
    {
        if (BtnClick.btnname.StartsWith("LW"))
        {
            int index = int.Parse(BtnClick.btnname.Replace("LW", ""));
            // "LW1" selects weapon 0, then the panel redraws.
            curSWp = index - 1;
            ShowWeapon(true);
        }
        else if ("UnlockButton".Equals(BtnClick.btnname))
        {
            WeaponR curWp = GameR.weaponManager.GetWeapon(curSWp);
            // On success the weapon is unlocked, equipped and redrawn; UpdateStore runs either
            // way, so the coin label matches whatever Buy did.
            int result = Shop.Buy(1, curWp.price);
            if (result > 0)
            {
                curWp.setActive(true);
                GameR.weaponManager.EquipeGun(curSWp);
                ShowWeapon(true);
            }
            UpdateStore();
        }
        else if ("EquipButton".Equals(BtnClick.btnname))
        {
            GameR.weaponManager.EquipeGun(curSWp);
            ShowWeapon(true);
            GameSoundResR.gameSoundRes.PlayEquip();
        }
        else if ("BuyClipsButton".Equals(BtnClick.btnname))
        {
            WeaponR curWp = GameR.weaponManager.GetWeapon(curSWp);
            // Clips can be bought only for an owned weapon; otherwise a message is shown.
            if (!curWp.active)
            {
                ShowMessage.msg.showMsg(GameStringR.cantBuyBullet);
                return;
            }
            int price = curWp.getClipPrice();
            int result = Shop.Buy(5, price);
            if (result > 0)
            {
                // The result of Buy, not the 5 requested, is added to the clip count.
                curWp.setClips(curWp.clips + result);
                GameR.gameSoundRes.PlayBuyBullet();
                ShowWeapon(true);
            }
            UpdateStore();
        }
    }

	
	public void ShowShop(bool bShow){
		if(bShow){
            GameR.SetGameState(GameState.SHOP);
			shop.SetActive(true);
		}else{
			shop.SetActive(false);
		}
	}
	
	public void ShopBtnResponse(){
		if("CoinsButton".Equals(BtnClick.btnname)){
            // Both buttons call ShowRewardAds with no argument, while GetFreeCoins passes -1.
            AdsManager.ShowRewardAds();
        }else if("WatchAdButton".Equals(BtnClick.btnname)){
            AdsManager.ShowRewardAds();
        }
	}
	
	
	/// <summary>
    /// Show Defense
    /// </summary>
    public void ShowDefense(bool bShow)
    {
        if (bShow)
        {
            GameR.SetGameState(GameState.DEFENSE);
            // Total is quantity times unit price: three units at a price of 100 show 300.
            medicalPrice.text = "" + int.Parse(medicalCount.text) * GameR.propManager.getMedical().price;
            defensePoint.text = "Defense:" + PlayerRManager.player.deflevel;
            // The text shows the next level and its cost from needCoinsUpgrade(deflevel + 1).
            updateToNeed.text = "Upgrade To Defense " + (PlayerRManager.player.deflevel + 1) + "\r\nNeed " + NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.deflevel + 1) + " Coins.";
            defense.SetActive(true);
        }
        else
        {
            defense.SetActive(false);
        }
    }

    public void DefenseBtnResponse()
    {
        switch (BtnClick.btnname)
        {
            case "Add":
                // Add has no upper bound; ShowDefense redraws the total price.
                medicalCount.text = "" + (int.Parse(medicalCount.text) + 1);
                ShowDefense(true);
                break;

            case "Reduce":
                int mc = int.Parse(medicalCount.text);
                // The quantity never drops below 1.
                if (mc <= 1)
                {
                    return;
                }
                medicalCount.text = "" + (mc - 1);
                ShowDefense(true);
                break;

            case "BuyM":
                PropR med = GameR.propManager.getMedical();
                // Buys the chosen quantity and adds the amount bought to the medical count.
                int bought = Shop.Buy(int.Parse(medicalCount.text), med.price);
                if (bought > 0)
                {
                    med.setCount(med.count + bought, false);
                    ShowDefense(true);
                    UpdateStore();
                }
                break;

            case "Upgrade":
                // Buys one level at the price of the next level; on success deflevel rises by one.
                int needCoins = NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.deflevel + 1);
                int boughtLevels = Shop.Buy(1, needCoins);
                if (boughtLevels > 0)
                {
                    PlayerRManager.player.setDefLevel(PlayerRManager.player.deflevel + 1);
                    ShowDefense(true);
                    UpdateStore();
                }
                break;
        }
    }

    /// <summary>
    /// Show Set
    /// </summary>
    public void ShowSet(bool bShow)
    {
        if (bShow)
        {
            GameR.SetGameState(GameState.SET);
            // Inverse of OnSSliderChange: a setting of 1.0 gives 0.49, and (0.49 + 0.01) * 2
            // returns 1.0; slider values 0 to 1 cover settings 0.02 to 2.02.
            sensitivity.value = GameR.sensitivityValue * 0.5f - 0.01f;
            sensitivityV.text = "" + GameR.sensitivityValue;
            smoothSpeedSlider.value = GameR.smoothSpeed * 0.5f - 0.01f;
            smoothSpeedLabel.text = "" + GameR.smoothSpeed;
            set.SetActive(true);
        }
        else
        {
            set.SetActive(false);
        }
    }

    public void SetBtnResponse()
    {

    }
    public void OnSSliderChange()
    {
        GameR.sensitivityValue = (sensitivity.value + 0.01f) * 2;
        // Shown to two decimals here, while ShowSet shows the unformatted value.
        sensitivityV.text = GameR.sensitivityValue.ToString("0.00");
    }

    public void OnSSliderChange2()
    {
        GameR.smoothSpeed = (smoothSpeedSlider.value + 0.01f) * 2;
        smoothSpeedLabel.text = GameR.smoothSpeed.ToString("0.00");
    }
	
}

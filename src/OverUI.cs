/*
 * Drives the end-of-round screen. ShowGameOver records the reason and shows a win or fail banner.
 * Two seconds later it either opens the continue prompt on a loss or calls ShowOverWait on a win.
 * ShowOverWait unlocks the next level, wears down the selected armor and gloves, then has
 * ShowQOver fill the stats, pay reward coins, schedule star reveals and advance the level counter
 * before the panel appears. ResponseQOverBtn dispatches panel buttons by BtnClick.btnname, and the
 * menu button starts an async scene load whose progress OnGUI follows on the slider.
 */
using UnityEngine;
using System.Collections;

public class OverUI : MonoBehaviour {

	/// <summary>
	/// Scene loaded by the menu button; PauseUI starts with the same name in its own static field.
	/// </summary>
	public static string LScene="UI2";

	public GameObject qOver;
	public UILabel kills;
	
	public UILabel headShots;

	public UILabel time;

	public UILabel reward;

	public GameObject levelObj;
	
	public UILabel level;

	public GameObject nextLevelBtn;


	
	private bool btnEnable=false;
	
	public UILabel result;
	public UILabel mode;
	
	/// <summary>
	/// Holds the instance registered in Start; it is null until Start has run.
	/// </summary>
	public static OverUI overUIScript;
	
	public UILabel resultWait;


	
	/// <summary>
	/// Registers the static instance and keeps the over panel hidden until ShowOverPanel turns it
	/// on.
	/// </summary>
	void Start(){
		qOver.SetActive(false);
		overUIScript=this;
	}
	
	GameObject go1;
	GameObject go2;
	GameObject go3;
	public GameObject[] starsParent;
	/// <summary>
	/// Star objects revealed by star1 to star3; ClearAllStars and those methods index 0 to 2, so at
	/// least three entries are needed.
	/// </summary>
	public GameObject[] stars; 
	public GameObject starBg;
	
	void ClearAllStars(){
		stars[0].SetActive(false);
		stars[1].SetActive(false);
		stars[2].SetActive(false);
	}
	
	public void star1(){
		stars[0].SetActive (true);
	}
	public void star2(){
		stars[1].SetActive (true);
	}
	public void star3(){
		stars[2].SetActive (true);
	}
	
	/// <summary>
	/// Starts loading LScene in the background with allowSceneActivation off, so the scene does not
	/// switch until CompleteSlider releases it; the operation is stored in GameR.async for OnGUI to
	/// poll.
	/// </summary>
	IEnumerator loadScene () {
		GameR.async =Application.LoadLevelAsync (LScene);
		GameR.async.allowSceneActivation=false;
		yield return GameR.async;
	}
	// Update is called once per frame
	void Update () {

	}

	
	
	public void ResponseQOverBtn(){
		// While a scene load is under way the state is PROGRESS, and every panel button does
		// nothing.
		if(GameR.gameState==GameState.PROGRESS){
			return;
		}
		
		string ename=BtnClick.btnname;
		if(ename.Equals("RestartBtn")){
			AdsManager.HideBanner();
			PlayerRManager.player.blood=100;
			qOver.SetActive(false);
			// ShowQOver already advanced curSelectLevel after a win, so restart steps it back by
			// one to replay the same level; the modes not listed keep no level counter.
			if(GameR.gameManager.bWin){
				switch(GameR.modeManager.curMode){
				case GameMode.SniperMode:
					GangsterManagerS.curSelectLevel--;
					break;
				case GameMode.BreakBomb:
					BreakBombModeManager.curSelectLevel--;
					break;
				case GameMode.HostageRescue:
					HostageRescueModeManager.curSelectLevel--;
					break;
				case GameMode.ZombieMode:
					ZombieQModeManager.curSelectLevel--;
					break;
				case GameMode.CompetitiveMode:
					break;
				default:
					break;
				}
			}
			
			// Restart and next level both end here; they differ only in the level step-back above.
			FreeMOrGUI.freeMOrGUIScript.ShowFreeMOrG(true, -1, -1);
			
		}else if(ename.Equals("MenuBtn")){
			AdsManager.ShowBanner();
			ClearAllStars();
			GameR.gameManager.AddYDCount();
			// The coroutine runs up to its first yield inside StartCoroutine, so GameR.async is
			// already assigned when ShowProgressUI switches to PROGRESS and OnGUI starts reading
			// it.
			StartCoroutine(loadScene());
			ShowProgressUI();
		}else if(ename.Equals("NextLevelBtn")){
			AdsManager.HideBanner();
			PlayerRManager.player.blood=100;
			qOver.SetActive(false);
			
			FreeMOrGUI.freeMOrGUIScript.ShowFreeMOrG(true, -1, -1);
		} else if(ename.Equals("RateBtn")){
			GameManager.RateGame ();
		}else if(ename.Equals("ShareBtn")){
			GameManager.ShareOther();
		} else if(ename.Equals("RankBtn")){
			// Maps curMapIndex 1 to 4 onto a leaderboard id; any other index leaves rankid null.
			// The submitted score is the sniper-mode level stored for map curMapIndex-1.
			string rankid=null; 
			switch(GameR.mapManager.curMapIndex) {
			case 1:
				rankid=GPGSIds.leaderboard_ice_brick_level_rank;
				break;
			case 2:
				rankid=GPGSIds.leaderboard_desert_level_rank;
				break;
			case 3:
				rankid=GPGSIds.leaderboard_city_level_rank;
				break;
			case 4:
				rankid=GPGSIds.leaderboard_kabul_level_rank;
				break;
			default:
				break;
			}
			
			GameManager.submitScore(rankid,GameR.modeManager.getSniperModeLevel(GameR.mapManager.curMapIndex-1));
			GameManager.ShowLeaderboardsRequested();
		}else if(ename.Equals("MoreBtn")){
			AdsManager.ShowRewardAds(-1);
		} else if(ename.Equals("GetFreeCoins")){
			AdsManager.ShowRewardAds();
		}
		
	}
	
	/// <summary>
	/// Shows the panel and counts one more showing for the rate prompt.
	/// </summary>
	public void ShowOverPanel(){
		qOver.SetActive(true);
		ShowRateDelay ();
	}
	
	/// <summary>
	/// Fills the result panel for the current mode. Every listed mode adds GameManagerR.rewardCoins
	/// to the player's coins. The time label is whole seconds since the mode's playTime: Time.time
	/// 95.6 with playTime 10.2 shows 85. On a win, the modes with a level counter raise it by one
	/// after showing it.
	/// </summary>
	void ShowQOver(){
		
		QDT.qdt.ShowResult(false, false);

		
		btnEnable=false;
		
		ClearAllStars();
		
		
		GameR.gameManager.ClearEffect();
		
		slider.gameObject.SetActive(false);

		if(GameR.gameManager.bWin){
			
			GamePlayR.gameSoundResPlay.PlayWin();
			
			starBg.SetActive(true);
		}else{

			GamePlayR.gameSoundResPlay.PlayLost();
			starBg.SetActive(false);
		}
		
		PlayerRManager.player.addKillCount(GangsterManagerS.gCountKilled_DefaultMode);
		
		PlayerR player=null;
		switch(GameR.modeManager.curMode){
		case GameMode.SniperMode:
			kills.text=""+GangsterManagerS.gCountKilled_DefaultMode;
			headShots.text=""+GangsterManagerS.headshots;
			time.text=""+(int)(Time.time-GangsterManagerS.playTime);
			reward.text=""+GameManagerR.rewardCoins;
			levelObj.SetActive(true);
			player=PlayerRManager.player;
			player.setCoins(player.coins+GameManagerR.rewardCoins);
			// The label shows the level just played; the counter is raised afterwards so Next
			// Level starts from the new value.
			level.text="L"+GangsterManagerS.curSelectLevel;
			if(GameR.gameManager.bWin){
				GangsterManagerS.curSelectLevel=GangsterManagerS.curSelectLevel+1;
			}
			break;
		case GameMode.CompetitiveMode:
		case GameMode.KnifeMode:
			kills.text=""+GangsterQModeManager.killedCount;
			headShots.text=""+GangsterQModeManager.headshots;
			time.text=""+(int)(Time.time-GangsterQModeManager.playTime);
			
			if(GameR.modeManager.curMode==GameMode.CompetitiveMode){
				reward.text=""+GameManagerR.rewardCoins;
				
				PlayerRManager.player.setCTJ(GameR.gameManager.bWin,GangsterQModeManager.killedCount,GangsterQModeManager.headshots);
			}else if(GameR.modeManager.curMode==GameMode.SniperMode){
				reward.text=""+GameManagerR.rewardCoins;
				
				PlayerRManager.player.setSTJ(GameR.gameManager.bWin,GangsterQModeManager.killedCount,GangsterQModeManager.headshots);
			}else if(GameR.modeManager.curMode==GameMode.KnifeMode){
				reward.text=""+GameManagerR.rewardCoins;
				
				PlayerRManager.player.setKTJ(GameR.gameManager.bWin,GangsterQModeManager.killedCount,GangsterQModeManager.headshots);
			}
			
			
			levelObj.SetActive(false);
			PlayerRManager.player.setCoins(PlayerRManager.player.coins+GameManagerR.rewardCoins);
			
			if(GameR.gameManager.bWin){
				player=PlayerRManager.player;
				
				// Hit ratio as a float. 8 hits from 10 shots gives 0.8, above 0.7, so stars appear
				// at 1, 2 and 3 seconds and ShowCBtn runs at 4. A ratio of 0.6 gives two stars;
				// 0.5 or less gives one.
				float score=(float)player.shoothited/player.shootCount;
				
				if(score>0.7f){
					Invoke("star1",1f);
					Invoke("star2",2f);
					Invoke("star3",3f);
					Invoke("ShowCBtn",4f);
					
				}else if(score<=0.7f&&score>0.5f){
					Invoke("star1",1f);
					Invoke("star2",2f);
					Invoke("ShowCBtn",3f);
				}else{
					Invoke("star1",1f);
					Invoke("ShowCBtn",2f);
				}
				
				
				
			}else{
				Invoke("ShowCBtn",1f);
			}
			break;
		case GameMode.ZombieMode:
			kills.text=""+ZombieQModeManager.killedCount;
			headShots.text=""+ZombieQModeManager.headshots;
			time.text=""+(int)(Time.time-ZombieQModeManager.playTime);
			
			reward.text=""+GameManagerR.rewardCoins;
			
			levelObj.SetActive(true);
			
			player= PlayerRManager.player;
			player.setCoins(player.coins+GameManagerR.rewardCoins);
			level.text="L:"+ZombieQModeManager.curSelectLevel;

			if(GameR.gameManager.bWin){

				// With no shots at all, 0/0 in float is NaN; every comparison below is then false,
				// so the else branch gives one star.
				float score=(float)player.shoothited/player.shootCount;
				
				Debug.Log (player.shoothited);
				Debug.Log (player.shootCount);

				int stars=0;
				Debug.Log("score:"+score);
				
				if(score>0.7f ){
					stars=3;
					Invoke("star1",1f);
					Invoke("star2",2f);
					Invoke("star3",3f);
					Invoke("ShowCBtn",4f);
				}else if(score<=0.7f&&score>0.5f){
					stars=2;
					Invoke("star1",1f);
					Invoke("star2",2f);
					Invoke("ShowCBtn",3f);
				}else{
					stars=1;
					Invoke("star1",1f);
					Invoke("ShowCBtn",2f);
				}
				
				// The best star count is kept per mode, map index curMapIndex-1 and level, and is
				// only overwritten when this run earned more. The lookup uses the level before the
				// increment below.
				int oldStars= GameR.modeManager.getStars(GameR.modeManager.curMode,GameR.mapManager.curMapIndex-1,ZombieQModeManager.curSelectLevel);
				
				if(stars>oldStars){
					GameR.modeManager.setStars(GameR.modeManager.curMode,GameR.mapManager.curMapIndex-1,ZombieQModeManager.curSelectLevel,stars);					
				}
				
				ZombieQModeManager.curSelectLevel=ZombieQModeManager.curSelectLevel+1;
				
				
			}else{
				Invoke("ShowCBtn",1f);
			}
			break;
		case GameMode.EliteMode:
			kills.text=""+EliteQModeManager.killedCount;
			headShots.text=""+EliteQModeManager.headshots;
			time.text=""+(int)(Time.time-EliteQModeManager.playTime);
			reward.text=""+GameManagerR.rewardCoins;
			levelObj.SetActive(false);
			PlayerRManager.player.setCoins(PlayerRManager.player.coins+GameManagerR.rewardCoins);
			PlayerRManager.player.setETJ(GameR.gameManager.bWin,EliteQModeManager.killedCount,EliteQModeManager.headshots);
			Invoke("ShowCBtn",1f);
			break;
		case GameMode.BreakBomb:
			kills.text=""+BreakBombModeManager.killedCount;
			headShots.text=""+BreakBombModeManager.headshots;
			time.text=""+(int)(Time.time-BreakBombModeManager.playTime);
			reward.text=""+GameManagerR.rewardCoins;
			levelObj.SetActive(true);
			player=PlayerRManager.player;
			player.setCoins(player.coins+GameManagerR.rewardCoins);
			level.text="L"+BreakBombModeManager.curSelectLevel;
			
			if(GameR.gameManager.bWin){
				float score=(float)player.shoothited/player.shootCount;
				
				Debug.Log (player.shoothited);
				Debug.Log (player.shootCount);
				
				int stars=0;
				Debug.Log("score:"+score);
				
				// Unlike zombie mode, a win with no hits, including no shots at all, is worth
				// three stars here.
				if(score>0.7f||player.shoothited==0){
					stars=3;
					Invoke("star1",1f);
					Invoke("star2",2f);
					Invoke("star3",3f);
					Invoke("ShowCBtn",4f);
				}else if(score<=0.7f&&score>0.5f){
					stars=2;
					Invoke("star1",1f);
					Invoke("star2",2f);
					Invoke("ShowCBtn",3f);
				}else{
					stars=1;
					Invoke("star1",1f);
					Invoke("ShowCBtn",2f);
				}
				
				int oldStars= GameR.modeManager.getStars(GameR.modeManager.curMode,GameR.mapManager.curMapIndex-1,BreakBombModeManager.curSelectLevel);
				if(stars>oldStars){
					GameR.modeManager.setStars(GameR.modeManager.curMode,GameR.mapManager.curMapIndex-1,BreakBombModeManager.curSelectLevel,stars);					
				}
				
				BreakBombModeManager.curSelectLevel=BreakBombModeManager.curSelectLevel+1;
				
			}else{
				Invoke ("ShowCBtn",1f);
			}
			
			break;
		case GameMode.HostageRescue:
			kills.text=""+HostageRescueModeManager.killedCount;
			headShots.text=""+HostageRescueModeManager.headshots;
			time.text=""+(int)(Time.time-HostageRescueModeManager.playTime);
			reward.text=""+GameManagerR.rewardCoins;
			levelObj.SetActive(true);
			player=PlayerRManager.player;
			player.setCoins(player.coins+GameManagerR.rewardCoins);
			level.text="L"+HostageRescueModeManager.curSelectLevel;
			
			if(GameR.gameManager.bWin){
				float score=(float)player.shoothited/player.shootCount;
				
				Debug.Log (player.shoothited);
				Debug.Log (player.shootCount);
				
				int stars=0;
				Debug.Log("score:"+score);
				
				if(score>0.7f||player.shoothited==0){
					stars=3;
					Invoke("star1",1f);
					Invoke("star2",2f);
					Invoke("star3",3f);
					Invoke("ShowCBtn",4f);
				}else if(score<=0.7f&&score>0.5f){
					stars=2;
					Invoke("star1",1f);
					Invoke("star2",2f);
					Invoke("ShowCBtn",3f);
				}else{
					stars=1;
					Invoke("star1",1f);
					Invoke("ShowCBtn",2f);
				}
				
				
				int oldStars= GameR.modeManager.getStars(GameR.modeManager.curMode,GameR.mapManager.curMapIndex-1,HostageRescueModeManager.curSelectLevel);
				if(stars>oldStars){
					GameR.modeManager.setStars(GameR.modeManager.curMode,GameR.mapManager.curMapIndex-1,HostageRescueModeManager.curSelectLevel,stars);					
				}
				HostageRescueModeManager.curSelectLevel=HostageRescueModeManager.curSelectLevel+1;
				
			}else{
				Invoke ("ShowCBtn",1f);
			}
			
			break;
			
		default:
			break;
			
		}
		
		// Hides the in-play HUD again; ShowGameOver already did so before the wait.
		PlayUI.playUIScript.ShowPlay(false);
		
	}
	
	// EnableBtn;
	private void EnableBtn(){
		btnEnable=true;
	}

	private void ShowRateDelay(){
		// playCount is static and starts at 0, so the rate prompt is skipped on the first panel
		// since launch. From the second showing on, it appears while the stored rateCount is 3 or
		// less, and each showing raises rateCount.
		if(PlayerRManager.player.rateCount<=3&&playCount>=1){
			PlayRateFps1.playRateScript.ShowPlayRate();
			PlayerRManager.player.AddRateCount();
		}
		
		playCount++;
	}
	
	public static int playCount=0;
	
	int reason=-1;
	/// <summary>
	/// A reason of 1 is shown as a time-up loss; any other value on a loss shows a plain failure.
	/// Either way the next step runs two seconds later through Invoke.
	/// </summary>
	public void ShowGameOver(int rs){
		reason=rs;
		GameR.SetGameState(GameState.QGAMEOVER);
		
		PlayUI.playUIScript.ShowPlay(false);

		if(GameR.gameManager.bWin){
			resultWait.text="YOU WIN!";
			resultWait.color=Color.white;
		}else{
			if(reason==1){
				resultWait.text="TIME UP";
				resultWait.color=Color.red;
			}else{
				resultWait.text="YOU FAIL";
				resultWait.color=Color.red;
			}
		}
		
		resultWait.gameObject.SetActive(true);
		if(GameR.gameManager.bWin){
			Invoke("ShowOverWait",2f);
		}else{
			Invoke("ShowContinue",2f);
		}
	}
	
	
	void ShowContinue(){
		resultWait.gameObject.SetActive(false);
		ContinueUI.continueUIScript.ShowContinue(true);
	}
	
	
	/// <summary>
	/// Runs before ShowQOver, so the unlock checks below still see curSelectLevel at the level just
	/// won. With stored unlocked level 3 and curSelectLevel 3, the stored value becomes 4; winning
	/// level 2 again leaves it at 3.
	/// </summary>
	public void ShowOverWait(){
		resultWait.gameObject.SetActive(false);
		
		if(GameR.gameManager.bWin){
			result.text="YOU WIN!";
			result.color=Color.green;
			
			//unlock next level
			
			int levelUnlock=1;
			
			switch (GameR.modeManager.curMode) {
			case GameMode.SniperMode:
				levelUnlock=GameR.modeManager.getSniperModeLevel(GameR.mapManager.curMapIndex-1);
				
				if(GangsterManagerS.curSelectLevel>=levelUnlock){
					GameR.modeManager.setSniperModeLevel(GameR.mapManager.curMapIndex-1,levelUnlock+1);
				}
				
				levelObj.SetActive(true);
				level.text="L"+GangsterManagerS.curSelectLevel;
				nextLevelBtn.SetActive(true);
				break;
			case GameMode.BreakBomb:
				
				levelUnlock=GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex-1);
				
				if(BreakBombModeManager.curSelectLevel>=levelUnlock){
					GameR.modeManager.setBombBreakModeLevel(GameR.mapManager.curMapIndex-1,levelUnlock+1);
				}
				
				levelObj.SetActive(true);
				level.text="L"+BreakBombModeManager.curSelectLevel;
				nextLevelBtn.SetActive(true);
				break;
			case GameMode.HostageRescue:
				levelUnlock=GameR.modeManager.getHostageRescueModeLevel(GameR.mapManager.curMapIndex-1);
				
				if(HostageRescueModeManager.curSelectLevel>=levelUnlock){
					GameR.modeManager.setHostageRescueModeLevel(GameR.mapManager.curMapIndex-1,levelUnlock+1);
				}
				
				levelObj.SetActive(true);
				level.text="L"+HostageRescueModeManager.curSelectLevel;
				nextLevelBtn.SetActive(true);
				break;
			case GameMode.CompetitiveMode:
				levelObj.SetActive(false);
				nextLevelBtn.SetActive(false);
				break;
			case GameMode.ZombieMode:
				// Zombie mode keeps one unlocked level with no map index. It raises that level to
				// curSelectLevel+1 and leaves levelObj and nextLevelBtn as they were.
				levelUnlock=GameR.modeManager.zombieModeLevel;
				
				if(ZombieQModeManager.curSelectLevel>=levelUnlock){
					GameR.modeManager.SetZombieModeLevel(ZombieQModeManager.curSelectLevel+1);
				}

				break;
			default:
				levelObj.SetActive(false);
				nextLevelBtn.SetActive(false);
				break;
			}
			
		}else{
			
			if(reason==1){
				//time up
				result.text="TIME UP";
				result.color=Color.red;
			}else{
				result.text="YOU FAIL";
				result.color=Color.gray;
			}
			
			nextLevelBtn.SetActive(false);
		}
		
		// Each finished round wears the selected armor by one damage point when at least one piece
		// is owned. When damage reaches 0 or below, one piece is used up: count 2 with damage 1
		// becomes damage 0 and count 1.
		PropR armor= GameR.propManager.getCurSelectedArmor();
		if(armor.getCount()>0){
			armor.setDamage(armor.getDamage()-1,false);
			if(armor.getDamage()<=0){
				armor.setCount(armor.getCount()-1,false);
			}
			Debug.Log("armor.getDamage():"+armor.getDamage());
		}
		
		// Gloves wear the same way as the armor above.
		PropR gloves= GameR.propManager.getCurSelectedGloves();
		if(gloves.getCount()>0){
			gloves.setDamage(gloves.getDamage()-1,false);
			if(gloves.getDamage()<=0){
				gloves.setCount(gloves.getCount()-1,false);
			}
			Debug.Log("gloves.getDamage():"+gloves.getDamage());
		}
		
		ShowQOver();
		
		// On a win the panel opens through GameManager.GameOver's callback; on a loss it opens at
		// once.
		if(GameR.gameManager.bWin) {
			GameManager.GameOver(ShowOverPanel);
		}else{
			ShowOverPanel();
		}
	
		
		AdsManager.ShowBanner ();

	}
	
	
	void ShowCBtn(){
	}
	public UISlider slider;
	
	
	/// <summary>
	/// While loading, the slider follows GameR.async.progress. With scene activation held, Unity
	/// stops progress at 0.9 and keeps isDone false, so 0.9 counts as loaded. CompleteSlider is
	/// then invoked 0.1 seconds later to let the scene switch.
	/// </summary>
	void OnGUI () {
		if (GameR.gameState==GameState.PROGRESS) {
			slider.value = GameR.async.progress;
			// check if the loading has finished
			if (GameR.async.progress >= 0.9f || GameR.async.isDone) {
				Invoke("CompleteSlider",0.1f);
				slider.value=1f;
			}  
		} 
		
	}
	
	public void CompleteSlider(){
		GameR.async.allowSceneActivation = true;
	}
	
	
	/// <summary>
	/// Entering PROGRESS is what makes OnGUI read GameR.async, so this must follow the call that
	/// assigns it.
	/// </summary>
	public void ShowProgressUI(){
		GameR.SetGameState(GameState.PROGRESS);
		slider.gameObject.SetActive(true);
	}
	
}

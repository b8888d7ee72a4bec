/*
 * Runs the pause menu. ShowQPause passes ShowPauseDelay to GameManager.GamePause as a callback.
 * That callback records the previous state, switches to PAUSE, loads the sensitivity and
 * smooth-speed sliders and stops scaled time. PauseBtnResponse handles Resume, which restarts time
 * and reapplies the edited settings, and Exit, which loads LScene with the same held-activation
 * progress bar as OverUI.
 */
using UnityEngine;
using System.Collections;

public class PauseUI : MonoBehaviour {

	
	public static string LScene="UI2";
	public GameObject qPause;
	
	GameState preState;
// use for option pannel.
	public UISlider sensitivity;
	public UISlider smoothSpeedSlider;
	public UILabel sensitivityValue;
	public UILabel smoothSpeedLabel;

	
	public TweenScale ts;
	
	void Start(){
		pauseUIScript=this;
		qPause.SetActive(false);
	}
	// Update is called once per frame
	void Update () {
	}


	
	void ShowPauseDelay(){
		AdsManager.ShowBanner();
		
		ts.ResetToBeginning();
		ts.PlayForward();
		
		preState=GameR.gameState;
		
		GameR.SetGameState(GameState.PAUSE);
	
		// Each slider holds value*0.5-0.01, and the change handlers invert this with
		// (value+0.01)*2. A sensitivity of 1.5 sits at 0.74 and reads back as 1.5.
		sensitivity.value=GameR.sensitivityValue*0.5f-0.01f;
		sensitivityValue.text=""+GameR.sensitivityValue;

		smoothSpeedSlider.value=GameR.smoothSpeed*0.5f-0.01f;
		smoothSpeedLabel.text=""+GameR.smoothSpeed;
		
		qPause.SetActive(true);		
		
		slider.gameObject.SetActive(false);
		
		
		// A timeScale of 0 freezes scaled time, including Invoke timers, until Resume or Exit sets
		// it back to 1.
		Time.timeScale=0;
	}
		
	public void ShowQPause(){
		GameManager.GamePause(ShowPauseDelay);
				
	}
	
	public void SensitivityChange(){
		GameR.sensitivityValue=(sensitivity.value+0.01f)*2;
		
		sensitivityValue.text=GameR.sensitivityValue.ToString("0.00");
	}
	public void SmoothSpeedChange(){
		GameR.smoothSpeed=(smoothSpeedSlider.value+0.01f)*2;
		
		
		smoothSpeedLabel.text=GameR.smoothSpeed.ToString("0.00");
	}
	
	
	public void PauseBtnResponse(){
		if(GameR.gameState==GameState.PROGRESS){
			return;
		}
		
		string ename= BtnClick.btnname;
		
		if("Resume".Equals(ename)){
			
			AdsManager.HideBanner();
			
			Time.timeScale=1;
		
			qPause.SetActive(false);
			
			// Hands the values edited on the sliders to GameR's setters as play resumes.
			GameR.SetSensitivityValue(GameR.sensitivityValue);
			GameR.SetSmoothSpeed(GameR.smoothSpeed);
			
			PlayUI.playUIScript.ShowPlay(true);
			
		} else if("Exit".Equals(ename)){
			AdsManager.ShowBanner();
			StartCoroutine(loadScene());
			ShowProgressUI();
			// Time must run again here; otherwise the 0.1 second Invoke of CompleteSlider would
			// never fire and the scene would not switch.
			Time.timeScale=1;
			GameR.gameManager.AddYDCount();
		} else if("More".Equals(ename)){
			AdsManager.ShowRewardAds(-1);
		} else if("GetFreeCoins".Equals(ename)){
			AdsManager.ShowRewardAds();
		}
		
	}
	
	IEnumerator loadScene () {
		GameR.async =Application.LoadLevelAsync (LScene);
		GameR.async.allowSceneActivation=false;
		yield return GameR.async;
	}
	
	public UISlider slider;
	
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
	
	
	
	public void ShowProgressUI(){
		GameR.SetGameState(GameState.PROGRESS);
		slider.gameObject.SetActive(true);
	}
	
	
	public static PauseUI pauseUIScript;
}

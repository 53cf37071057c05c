/*
 * Holds a level's pause and end states and drives the HUD around them. pause() freezes time and
 * mutes sound, and resume() undoes both. complete() and failed() show their panels and hide the
 * controls. restart(), pause_home() and next() show an ad before loading another scene.
 * Time.timeScale and AudioListener.volume are global, so restart() and pause_home() reset them
 * before loading.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using ChartboostSDK;
public class GameStat : MonoBehaviour {

	public GameObject failed_panel;
	public GameObject complete_panel;
	public GameObject pause_panel;
	public GameObject timer;
	public GameObject power;
	public GameObject control_panel;
	/// <summary>
	/// Found by name once in Start; GameObject.Find sees only active objects, so this stays null in
	/// levels with no active police bar.
	/// </summary>
	GameObject police_bar;
	/// <summary>
	/// Static, so the ad rotation carries across scene loads. At 0 a Unity ad is shown if one is
	/// ready and the counter moves to 1. At 1 an AdMob interstitial is shown through the object
	/// tagged Admob and the counter goes back to 0.
	/// </summary>
	public static int adsCounter=0;
	// Use this for initialization
	int scr;
	int i;
	void Start () {
		
		Time.timeScale = 1;
		police_bar = GameObject.Find ("police_bar");
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void pause()
	{
		
		Time.timeScale = 0f;
		pause_panel.SetActive (true);
		timer.SetActive (false);
		power.SetActive (false);
		control_panel.SetActive (false);
		AudioListener.volume = 0;
		
		if (police_bar != null) 
		{
			police_bar.SetActive (false);
		}
	}

	public void resume()
	{
		
		pause_panel.SetActive (false);
		timer.SetActive (true);
		// In police-bar levels the police bar takes the power bar's place, so only one of the two
		// is shown again.
		if (police_bar == null) 
		{
			power.SetActive (true);
		
		}
	

		control_panel.SetActive (true);
		if(police_bar != null)
		{
			
			police_bar.SetActive (true);
			power.SetActive (false);
		}
		AudioListener.volume = 1;
		Time.timeScale = 1f;
	
	}

	public void restart()
	{

		if (adsCounter == 0) {
				adsCounter = 1;
				if (Advertisement.IsReady()) {
					Advertisement.Show();
				}
			} else if (adsCounter == 1) {
				adsCounter = 0;
			GameObject.FindGameObjectWithTag("Admob").GetComponent<AdmobAds>().ShowInterstitial();
				
			} else if (adsCounter == 2) {
				adsCounter = 0;
				
				// This branch shows a cached Chartboost interstitial, or caches one for a later
				// call when none is ready.
				if (Chartboost.hasInterstitial(CBLocation.Default))
					Chartboost.showInterstitial(CBLocation.Default);
				else
					Chartboost.cacheInterstitial(CBLocation.Default);
			}

		// Resets timeScale because it may still be 0 after pausing or completing, and the volume
		// that pause turned off.
		Time.timeScale = 1;
		AudioListener.volume = 1;
		
		Application.LoadLevel ("Level Selection");
	
	}

	public void pause_home()
	{

		if (adsCounter == 0) {
			adsCounter = 1;
			if (Advertisement.IsReady()) {
				Advertisement.Show();
			}
		} else if (adsCounter == 1) {
			adsCounter = 0;
			GameObject.FindGameObjectWithTag("Admob").GetComponent<AdmobAds>().ShowInterstitial();
			
		} else if (adsCounter == 2) {
			adsCounter = 0;
			
			if (Chartboost.hasInterstitial(CBLocation.Default))
				Chartboost.showInterstitial(CBLocation.Default);
			else
				Chartboost.cacheInterstitial(CBLocation.Default);
		}
		// Leaving the pause panel: time and sound run again.
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Application.LoadLevel ("Main Menu");	
		
	}

	public void complete()
	{
		// Each completion adds 500 to the saved total, e.g. a stored 1200 becomes 1700.
		scr = 500 + PlayerPrefs.GetInt ("score");
		PlayerPrefs.SetInt ("score", scr);
		complete_panel.SetActive (true);
		timer.SetActive (false);
		power.SetActive (false);
		control_panel.SetActive (false);

		if(GameObject.Find("police_bar") != null)
		{
			
			GameObject.Find ("police_bar").SetActive (false);
			
		}

		Time.timeScale = 0f;



	
		if (Application.loadedLevelName != "Level10") 
		{
			// Levelslocked holds the highest unlocked build index and only rises. Completing build
			// index 4 stores 4, which LevelsScript reads to unlock buttons 0 to 4. Level10 never
			// writes it.
			if (PlayerPrefs.GetInt ("Levelslocked") < Application.loadedLevel) {
				
				PlayerPrefs.SetInt ("Levelslocked", Application.loadedLevel);
			}
		}
	}

	public void failed()
	{

		// Unlike complete(), this leaves timeScale unchanged.
		failed_panel.SetActive (true);
		timer.SetActive (false);
		power.SetActive (false);
		control_panel.SetActive (false);
		if(GameObject.Find("police_bar") != null)
		{

			GameObject.Find ("police_bar").SetActive (false);

		}
		
	}

	public void next()
	{

		if (adsCounter == 0) {
			adsCounter = 1;
			if (Advertisement.IsReady()) {
				Advertisement.Show();
			}
		} else if (adsCounter == 1) {
			adsCounter = 0;
			GameObject.FindGameObjectWithTag("Admob").GetComponent<AdmobAds>().ShowInterstitial();
			
		} else if (adsCounter == 2) {
			adsCounter = 0;
			
			if (Chartboost.hasInterstitial(CBLocation.Default))
				Chartboost.showInterstitial(CBLocation.Default);
			else
				Chartboost.cacheInterstitial(CBLocation.Default);
		}
			
		Application.LoadLevel ("Level Selection");
			
	}

	public void OnSteer()
	{
		// OnSteer picks wheel steering; OnButtons clears both the accelerometer flag and the wheel
		// flag.
		RCC_Settings.instance.useAccelerometerForSteering = false;
		RCC_Settings.instance.useSteeringWheelForSteering = true;

	}

	public void OnButtons()
	{
		RCC_Settings.instance.useAccelerometerForSteering = false;
		RCC_Settings.instance.useSteeringWheelForSteering = false;
	}
}

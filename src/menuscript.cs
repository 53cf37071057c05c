/*
 * Handles the main menu: play, quit, the settings panel, global mute and unmute, and store links.
 */
using UnityEngine;

public class menuscript : MonoBehaviour {

	public GameObject setting_panel;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Escape, which is also the Android back key, quits.
		if (Input.GetKeyDown (KeyCode.Escape)) {

			Application.Quit();
		}
	}

	public void play()
	{

		Application.LoadLevel ("vehicle selection");
		// Restores normal time, since a level can leave timeScale at 0.
		Time.timeScale = 1;
}

	public void menu_exit()
	{
		Application.Quit ();
	}

	public void setting_button()
	{
		
		setting_panel.SetActive (true);
	}

	public void cross_button()
	{

		setting_panel.SetActive (false);
	}

	public void mute_button()
	{

		print ("Mute");
		AudioListener.volume = 0;
	}

	public void volume_button()
	{
		
		AudioListener.volume = 1;
	
	
	}


	public void More()
	{
		
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Studio");
	}

	public void RateUs()
	{

		// The store link is built from this app's bundle identifier.
		Application.OpenURL ("https://play.google.com/store/apps/details?id=" + Application.bundleIdentifier);
	}
}

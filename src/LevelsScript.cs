/*
 * Drives the level selection screen. Start unlocks buttons up to the saved Levelslocked index,
 * get_button() shows the chosen level's objective panel, and start() loads that level by its
 * button's name.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using ChartboostSDK;
public class LevelsScript : MonoBehaviour {

	public GameObject[] Levels;
	public GameObject[] LockedLevels;
	public GameObject[] objective_panel_array;
	public GameObject start_button;
	int level;
	int prev;
	public GameObject loading_panel;
	public static int adsCounter=0;
	// Use this for initialization
	void Start () {

		start_button.GetComponent<Button> ().interactable = false;

		// Levels must hold at least ten buttons; all start locked.
		for (int i = 0; i <= 9; i++) {
			Levels [i].GetComponent<Button> ().interactable = false;
		}
	
			int unlockedLevels = PlayerPrefs.GetInt ("Levelslocked");
			
			// Inclusive bound: the default 0 unlocks the first level, and a stored 4 unlocks
			// indices 0 to 4.
			for (int i = 0; i <= unlockedLevels; i++) {
				
				LockedLevels [i].SetActive (false);
				Levels [i].GetComponent<Button> ().interactable = true;
			}
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.Quit ();
		}

	}


	public void get_button()
	{

		objective_panel_array [prev].SetActive (false);

		// Buttons are named by level number, and name is this component's own property. A button
		// called "4" renames this object, opens panel index 3 and makes start() load "Level4".
		name = EventSystem.current.currentSelectedGameObject.name;
		print (name);
		level = int.Parse (name);

		prev = level - 1;
		objective_panel_array [level-1].SetActive (true);
		start_button.GetComponent<Button> ().interactable = true;
	
	}

	public void start()
	{
		
		loading_panel.SetActive (true);
		Application.LoadLevel ("Level" + name);
		
	}

	public void back()
	{

		Advertisement.Show ();
		Application.LoadLevel ("vehicle selection");
	}
}

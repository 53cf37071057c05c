/*
 * Runs the opening cut scene of a level. Start hides the driving camera and every HUD control and
 * shows the cut-scene camera. Three seconds later it shows the canvas with the objective panel.
 * ok() then hides the enemies, brings back the driving camera and HUD, and hides the cut scene and
 * its button.
 */
using UnityEngine;

public class CutSceneScript : MonoBehaviour {

	public GameObject rccCam;
	public GameObject cutSceneCam;
	public GameObject rccCanvas;
	public GameObject level_objective;
	public GameObject ok_btn;
	public GameObject control_panel;
	public GameObject map;
	public GameObject left_btn;
	public GameObject right_btn;
	public GameObject steering;
	public GameObject pause_btn;
	public GameObject camera_btn;
	public GameObject gas_btn;
	public GameObject brake_btn;
	public GameObject timer;
	public GameObject power;
	GameObject[] enemies;

	// Use this for initialization
	void Start () {

		// FindGameObjectsWithTag returns only active objects, so an enemy that is inactive at
		// Start is never hidden by ok().
		enemies = GameObject.FindGameObjectsWithTag("Enemy");
		rccCam.SetActive(false);
		rccCanvas.SetActive(false);
		level_objective.SetActive(false);
		cutSceneCam.SetActive(true);
		power.SetActive(false);
		timer.SetActive(false);
		brake_btn.SetActive(false);
		gas_btn.SetActive(false);
		camera_btn.SetActive(false);
		pause_btn.SetActive(false);
		steering.SetActive(false);
		right_btn.SetActive(false);
		left_btn.SetActive(false);
		map.SetActive(false);
		control_panel.SetActive(false);

				Invoke ("setObjective", 3f);
		 	
	
	}

	// Update is called once per frame
	void Update () {
	
	}

	void setObjective()
	{
		rccCanvas.SetActive(true);
		level_objective.SetActive(true);
	}


	public void ok()
	{

		for(int i=0; i<enemies.Length; i++)
		{
		  enemies[i].SetActive(false);	
		}
		rccCam.SetActive(true);
		// Level8 keeps the power bar hidden; every other level shows it again.
		if(Application.loadedLevelName != "Level8")
		{
			power.SetActive(true);
		}
		timer.SetActive(true);
		brake_btn.SetActive(true);
		gas_btn.SetActive(true);
		camera_btn.SetActive(true);
		pause_btn.SetActive(true);
		right_btn.SetActive(true);
		left_btn.SetActive(true);
		map.SetActive(true);
		control_panel.SetActive(true);
		level_objective.SetActive(false);
		cutSceneCam.SetActive(false);
		ok_btn.SetActive(false);
	}

}

using UnityEngine;

/// <summary>
/// Finish trigger that switches to a finish-line camera (except in Level3) and completes the level
/// through GameStat.
/// </summary>
public class bank_line : MonoBehaviour {

	public bool flag;
	public GameObject finishLineCamera;
	public GameObject rccCamera;
	GameObject player;
	public GameObject complete_panel;
	public bool flag2;
	public GameStat statScript;

	void Awake () {

		// A camera tagged finishlinecamera must exist while still active, because FindWithTag does
		// not find inactive objects. Awake finds it before any Start (setdestinations' too) hides it.
		finishLineCamera = GameObject.FindWithTag ("finishlinecamera");
	}

	// Use this for initialization
	void Start () {
	
		player = GameObject.FindWithTag ("Player");

		finishLineCamera.SetActive (false);
		
	}
	
	// Update is called once per frame
	void Update () {
	
		// flag stays set for CompleteTyper; flag2 schedules complete once.
		if(flag && !flag2)
		{
			flag2 = true;
			Invoke ("show_complete_panel", 1.0f);
	
		}
	}

	void OnTriggerEnter(Collider obj)
	{

		if(obj.gameObject.tag == "Player")
		{
			flag = true;
			print("Completed");
			rccCamera.SetActive(false);
			
			if (Application.loadedLevelName != "Level3") {
				finishLineCamera.SetActive(true);

			}
		}
	}

	void show_complete_panel()
	{
		
		statScript.complete ();
	}
}

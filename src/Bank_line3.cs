using UnityEngine;

/// <summary>
/// Level-finish trigger: when the player enters it, the game camera is turned off and the level is
/// completed through GameStat a second later.
/// </summary>
public class Bank_line3 : MonoBehaviour {

	public bool flag;
	public GameObject rccCamera;
	GameObject player;
	public GameObject complete_panel;
	public bool flag2;
	public GameStat statScript;

	// Use this for initialization
	void Start () {
	
		player = GameObject.FindWithTag ("Player");
		
	}
	
	// Update is called once per frame
	void Update () {

		// flag stays set; flag2 schedules complete once.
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
			
		}
	}

	void show_complete_panel()
	{
		
		statScript.complete ();
	}
}

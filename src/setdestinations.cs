/*
 * Runs the pick-up stage of a level. Hits on anything but the man drain the power bar, and the
 * level fails through GameStat when it empties. Touching the man hides him, the pick point and the
 * first destination, and shows the second destination and the complete point.
 */
using UnityEngine;

public class setdestinations : MonoBehaviour {

	public GameObject power;
	public GameObject timer;
	public GameObject failed_panel;
	public GameObject powerBar;
	public GameStat statScript;
	public GameObject man;
	public GameObject destination1;
	public GameObject destination2;
	public GameObject complete_point;
	GameObject car;
	GameObject finishLineCam;
	public GameObject pick_point;
	public pick_point_3 pick_script;

	// Use this for initialization
	void Start () {

		man = GameObject.FindWithTag ("man");
		car = GameObject.FindWithTag ("Player");

		// The second destination stays hidden until the man is picked up.
		destination2.SetActive (false);

		finishLineCam = GameObject.FindWithTag ("finishlinecamera");

		// The finish camera is hidden until bank_line re-enables it; bank_line may have hidden it already.
		if (finishLineCam != null) {
			finishLineCam.SetActive (false);
			print (finishLineCam.name);
		}

		// Find matches only active objects, so this returns null if the pick point is already
		// inactive.
		pick_point = GameObject.Find ("pick point");
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (power.GetComponent<UnityEngine.UI.Image> ().fillAmount == 0) {
			statScript.failed();
			
		}
	}


	void OnCollisionEnter(Collision obj)
	{

		if (obj.gameObject.tag != "man") {
			
			power.GetComponent<UnityEngine.UI.Image> ().fillAmount -= 0.15f;
			
		}
		if (obj.gameObject.tag == "man") {
			
			pick_point.SetActive(false);
			man.SetActive (false);
			destination1.SetActive (false);
			destination2.SetActive (true);
			complete_point.SetActive(true);
			
			
		}
	}



}

/*
 * Drains a UI power bar when the player hits this object, then shows the failed panel and freezes
 * time once the bar is empty.
 */
using UnityEngine;

public class collide_to_player : MonoBehaviour {
	public GameObject power;
	public GameObject failed_panel;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if (power.GetComponent<UnityEngine.UI.Image> ().fillAmount == 0) {
			Invoke ("failed", 1f);
		}
	}

	void OnCollisionEnter(Collision obj)
	{
		if (obj.gameObject.tag == "Player") {
			
			// Four hits empty the bar.
			power.GetComponent<UnityEngine.UI.Image> ().fillAmount -= 0.25f;
		}
	}

	void failed()
	{

		failed_panel.SetActive (true);
		Time.timeScale = 0;
	}
}

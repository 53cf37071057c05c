using UnityEngine;

/// <summary>
/// Enemy hits drain the power bar; an empty bar fails the level after one second.
/// </summary>
public class damage_enemy : MonoBehaviour {

	public GameObject power;
	public GameObject failed_panel;
	public GameObject mapcam;
	
	// Use this for initialization

	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (power.GetComponent<UnityEngine.UI.Image> ().fillAmount < 0.1f) 
		{
			Invoke ("failed", 1f);
		}
	}
	void OnCollisionEnter(Collision obj)
	{
		if (obj.gameObject.tag == "enemy") 
		{
			
			// Five hits of 0.2 empty the bar; float rounding leaves about 3e-8, which Update
			// counts as empty.
			power.GetComponent<UnityEngine.UI.Image> ().fillAmount -= 0.2f;
		}
	}

	void failed()
	{
		
		failed_panel.SetActive (true);
		Time.timeScale = 0;
	}

	public void showmap()
	{
		// Turning the map camera off and on again re-runs its enable logic.
		mapcam.SetActive (false);
		mapcam.SetActive (true);
	}
}

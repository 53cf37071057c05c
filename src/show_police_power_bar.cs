/*
 * Swaps the HUD to a police health bar and hides the destination until the police car is worn down
 * by collisions.
 */
using UnityEngine;

public class show_police_power_bar : MonoBehaviour {

	public GameObject power;
	public GameObject police_bar;
	public GameObject police_health;
	public GameObject destination_building;
	public GameObject police_car;


	// Use this for initialization
	void Awake () {
		
		power.SetActive (false);
		police_bar.SetActive (true);
		destination_building.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {

		// Five hits of 0.2 bring the bar under 0.1. The building then appears, and the police car
		// and its bar are hidden.
		if (police_health.GetComponent<UnityEngine.UI.Image> ().fillAmount < 0.1f) {
			
			destination_building.SetActive (true);
			police_bar.SetActive (false);
			police_car.SetActive (false);


		}
	}

	void OnCollisionEnter(Collision obj)
	{

		if (obj.gameObject.name == "Police Car") {
			
			
			police_health.GetComponent<UnityEngine.UI.Image> ().fillAmount -= 0.2f;
				}



	}

}

/*
 * Activates the car named by the saved "player" string, from car1 to car5, and deactivates the
 * other four.
 */
using UnityEngine;

public class show_car_on_level : MonoBehaviour {
	public GameObject[] players;
	
	/// <summary>
	/// Awake runs before any Start, so lookups by the Player tag in Start see only the chosen car.
	/// players needs at least five entries; a missing or unmatched key leaves every car as the
	/// scene set it.
	/// </summary>
	void Awake()
	{
		if(PlayerPrefs.GetString("player") == "car1")
		{
			players[0].SetActive(true);
			players[1].SetActive(false);
			players[2].SetActive(false);
			players[3].SetActive(false);
			players[4].SetActive(false);
			
		}

		if(PlayerPrefs.GetString("player") == "car2")
		{
			players[1].SetActive(true);
			players[0].SetActive(false);
			players[2].SetActive(false);
			players[3].SetActive(false);
			players[4].SetActive(false);
			
		}

		if(PlayerPrefs.GetString("player") == "car3")
		{
			players[2].SetActive(true);
			players[0].SetActive(false);
			players[1].SetActive(false);
			players[3].SetActive(false);
			players[4].SetActive(false);
		}


		if (PlayerPrefs.GetString ("player") == "car4") {
			
			players [3].SetActive (true);
			players [0].SetActive (false);
            players [1].SetActive (false);
			players [2].SetActive (false);
			players [4].SetActive (false);

		}

		if (PlayerPrefs.GetString ("player") == "car5") {
			
			players [3].SetActive (false);
			players [0].SetActive (false);
			players [1].SetActive (false);
			players [2].SetActive (false);
			players [4].SetActive (true);
			
		}

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

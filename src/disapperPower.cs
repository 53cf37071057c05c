using UnityEngine;

/// <summary>
/// Hides the object named power for this level.
/// </summary>
public class disapperPower : MonoBehaviour {

	GameObject power;

	void Awake()
	{
		// Runs in Awake, while the object is still active, so Find can reach it.
		power = GameObject.Find("power");
		power.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

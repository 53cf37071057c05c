using UnityEngine;

/// <summary>
/// Waits three seconds and then loads the main menu.
/// </summary>
public class Splash : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		Invoke ("MainMenu", 3f);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void MainMenu()
	{
		Application.LoadLevel ("Main Menu");
	}
}

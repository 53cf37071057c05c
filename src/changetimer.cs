using UnityEngine;

/// <summary>
/// Swaps the timer icon for the bomb sprite and mutes audio for the first second.
/// </summary>
public class changetimer : MonoBehaviour {

	public GameObject timer;
	public Sprite bomb;

	void Awake()
	{

		// Done in Awake so the icon is swapped before any Start runs.
		timer = GameObject.FindWithTag ("timer");
		timer.GetComponent<UnityEngine.UI.Image> ().sprite = bomb;
		AudioListener.volume = 0;
		Invoke ("onBombSound", 1f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void onBombSound()
	{
		AudioListener.volume = 1;
	}
}

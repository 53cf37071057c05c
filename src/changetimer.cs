using UnityEngine;

/// <summary>
/// Swaps the timer icon for the bomb sprite and mutes audio for the first second, then restores
/// the volume it had.
/// </summary>
public class changetimer : MonoBehaviour {

	public GameObject timer;
	public Sprite bomb;
	float volume;

	void Awake()
	{

		// Done in Awake so the icon is swapped before any Start runs.
		timer = GameObject.FindWithTag ("timer");
		timer.GetComponent<UnityEngine.UI.Image> ().sprite = bomb;
		volume = AudioListener.volume;
		AudioListener.volume = 0;
		Invoke ("onBombSound", 1f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void onBombSound()
	{
		AudioListener.volume = volume;
	}
}

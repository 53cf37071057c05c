using UnityEngine;

/// <summary>
/// Fails the level on the second collision of any kind.
/// </summary>
public class OneHitLoss : MonoBehaviour {

	public GameStat StatScript;
	int i;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnCollisionEnter(Collision obj)
	{

		i = i + 1;
		if(i == 1)
		{
			print("Only One collision Left");
		}
		if (i == 2) {
			
			StatScript.failed ();
		}
	}
}

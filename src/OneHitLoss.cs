using UnityEngine;

/// <summary>
/// Fails the level on the second collision of any kind.
/// </summary>
public class OneHitLoss : MonoBehaviour {

	public GameStat StatScript;
	int collisions;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnCollisionEnter(Collision obj)
	{

		collisions = collisions + 1;
		if(collisions == 1)
		{
			print("Only One collision Left");
		}
		if (collisions == 2) {
			
			StatScript.failed ();
		}
	}
}

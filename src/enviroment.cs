using UnityEngine;

/// <summary>
/// Creates a copy of the environment prefab at the prefab's own position and rotation.
/// </summary>
public class enviroment : MonoBehaviour {

	public GameObject envir;

	// Use this for initialization
	void Start () {
	
	}

	void Awake()
	{
		
		Instantiate(envir, envir.transform.position, envir.transform.rotation);
	
	
	}

	// Update is called once per frame
	void Update () {
	
	}
}

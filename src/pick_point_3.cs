/*
 * Walks the man to the goal after the car reaches the pick point. Entering the pick_point trigger
 * hides that trigger and sets i to 1. From then on, each frame while the man is active, his
 * NavMeshAgent targets the goal and anim plays "walk".
 */
using UnityEngine;

public class pick_point_3 : MonoBehaviour {
	

	public GameObject fellow;
	public GameObject car;
	public Animation anim;
	public NavMeshAgent agent;

	public GameObject obj;
	public GameObject goal_point;
	public int i=0;

	// Use this for initialization
	void Start () {

		car = GameObject.FindWithTag("Player").transform.root.gameObject;
		obj = GameObject.FindWithTag ("man");
		goal_point = GameObject.FindWithTag ("goal");
		agent= obj.GetComponent<NavMeshAgent>();
	}
	
	// Update is called once per frame
	void Update () {
		
		if (i == 1 && obj.activeInHierarchy) {

			
			agent.destination = goal_point.transform.position;
			anim.Play ("walk");

		}
	}

	void OnTriggerEnter(Collider other)
	{
	if (other.gameObject.tag == "pick_point") {
			other.gameObject.SetActive(false);
			i = 1;
		}

}

}

/*
 * Takes 0.15 off the power bar for each collision except with the man, and fails the level through
 * GameStat once the bar is empty.
 */
using UnityEngine;

public class power_loss : MonoBehaviour {

	public GameObject power;
	public GameObject timer;
	public GameObject failed_panel;
	public GameObject powerBar;
	public GameStat statScript;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (power.GetComponent<UnityEngine.UI.Image> ().fillAmount == 0) {
			statScript.failed();
		}
	}

	void OnCollisionEnter(Collision obj)
	{

		if (obj.gameObject.tag != "man") {
		
			// fillAmount clamps at 0, so the seventh hit makes it exactly 0.
			power.GetComponent<UnityEngine.UI.Image> ().fillAmount -= 0.15f;
				}
	}
}

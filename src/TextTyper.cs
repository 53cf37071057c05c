using UnityEngine;
using System.Collections;
using UnityEngine.UI;
/// <summary>
/// Types the objective text for the current scene, one letter at a time, each time the object is
/// enabled.
/// </summary>
public class TextTyper : MonoBehaviour {

	public AudioClip typeClip; 
	private string objective_text = string.Empty;    // The full text message.
	private string message;             // This is for holding your text.
	public Text textComp;             // The UI Text to put the typed text into.
	public float letterPause = 0.05f;   // How long to wait after typing a letter.

	// Use this for initialization  
	void Start () {


	}
	
	/// <summary>
	/// Each letter adds a new string and waits letterPause in scaled time, so typing stops while
	/// timeScale is 0.
	/// </summary>
	IEnumerator TypeText (){
		
		// The Text on this same object overrides the inspector value.
		textComp = GetComponent<Text>();//This script is attached to anything with a text
		
		message = objective_text;         // Store the message.  
		
		textComp.text =  string.Empty;    // Clear the current text.  


		// Type each letter.
		foreach (char letter in message.ToCharArray()){
			textComp.text += letter;        // Add the next letter to the Text.  
			Debug.Log ("number of times");
			yield return new WaitForSeconds(letterPause);//Wait between each letter typed, without this these steps will happen instantly   
		}
	}
	void OnEnable()
	{
			SetObjectiveText ();
	}


	/// <summary>
	/// The text is picked by scene name. Scenes not listed keep an empty message, so nothing is
	/// typed.
	/// </summary>
	public void SetObjectiveText(){

		if (Application.loadedLevelName == "Level1") {
			
			objective_text = "Your fellows robbed a bank, Go to the bank and save them from Police.";
			StartCoroutine(TypeText());
			
		
		} else if (Application.loadedLevelName == "Level2") {

			objective_text = "It is the safe place for your friends, bring them here to save their lives.";
			StartCoroutine(TypeText());
			
		} else if (Application.loadedLevelName == "Level3") {
			
			objective_text = "You forgot to bring your one fellow, go to him and reach to a safe place. ";
			StartCoroutine(TypeText());

		} else if (Application.loadedLevelName == "Level4") {

			objective_text = "Police is chasing your car, go to a safe place in limited time. ";
			StartCoroutine(TypeText());

		} else if (Application.loadedLevelName == "Level5") {

			objective_text = "Destroy the Police car and reach to the destination place, which will be shown on map after destroying the police car. ";
			StartCoroutine(TypeText());

		} else if (Application.loadedLevelName == "Level6") {

			objective_text = "You have limited time to reach your place and complete mission. ";
			StartCoroutine(TypeText());

		} else if (Application.loadedLevelName == "Level7") {

			objective_text = "Your friends have planted a bomb, pick them up before the bomb explodes.";
			StartCoroutine(TypeText());

		} else if (Application.loadedLevelName == "Level8") {
			
			objective_text = " Get to a safe point without hitting anywhere.";
			StartCoroutine(TypeText());

		} else if (Application.loadedLevelName == "Level9") {
			
			objective_text = "Drive the car and pick up fellows before the police reaches.";
			StartCoroutine(TypeText());

		} else if (Application.loadedLevelName == "Level10") {
			
			objective_text = "Drive on road, pick up your friends and drop them to safe point while escaping a car chase.";
			StartCoroutine(TypeText());

		} 
		// Separate if blocks rather than else if; this changes nothing because scene names are
		// exclusive.
		if (Application.loadedLevelName == "Level11") {
			objective_text = "shoot 2 stick man running in the streets in a limmited time";
			StartCoroutine(TypeText());
			
		} 
		if (Application.loadedLevelName == "Level12") {
			objective_text = "stickman sitting near the car to set up bomb   you have to shoot before he gets in the car and runs away  ";
			StartCoroutine(TypeText());
			
		} 



	
	
	}




}

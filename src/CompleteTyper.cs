using UnityEngine;
using System.Collections;
using UnityEngine.UI;
/// <summary>
/// Types the objective message one letter at a time into the attached Text when enabled.
/// </summary>
public class CompleteTyper : MonoBehaviour {

	public AudioClip typeClip; 
	private string objective_text = string.Empty;    // The complete text message.
	private string message;             // This is for holding your text.
	public Text textComp;             // The UI Text to put the typed text into.
	public float letterPause = 0.05f;   // How long to wait after typing a letter.
	public bank_line script;
	// Use this for initialization  
	void Start () {
		
		
	}
	
	IEnumerator TypeText (){
		
		// The Text on this same object replaces any Text assigned in the inspector.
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
	public void OnEnable()
	{

		SetObjectiveText ();
		print ("Hello");
	}
	public void SetObjectiveText(){
		
// Text is only typed once the finish line's flag is set; otherwise the Text stays as it was.
if (script.flag ) {
			
			objective_text = "You have reached to your fellows, Save them from Police.";
			// A second enable while typing starts another coroutine, and both append letters.
			StartCoroutine(TypeText());
						
			
		}
										
								

}
}

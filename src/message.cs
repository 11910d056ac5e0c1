/*
 * Message panel: newMessage shows text and sets the buttons and a countdown, and Update counts it
 * down and hides the panel, text and both buttons at zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class message : MonoBehaviour {

	public GameObject msText;
	public GameObject yesButton;
	public GameObject noButton;

	/// <summary>
	/// This starting value hides the panel about five seconds after the scene starts unless
	/// newMessage resets it.
	/// </summary>
	private float timOut = 5;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		timOut -= Time.deltaTime;

		if (timOut <= 0) {
			this.gameObject.GetComponent <Image> ().enabled = false;
			msText.GetComponent <Text> ().enabled = false;
			yesButton.GetComponent <Image> ().enabled = false;
			yesButton.GetComponent <Button> ().enabled = false;
			noButton.GetComponent <Image> ().enabled = false;
			noButton.GetComponent <Button> ().enabled = false;
		}

	}

	public void newMessage(string message, bool yes, bool no, float time){

		this.gameObject.GetComponent <Image> ().enabled = true;
		msText.GetComponent <Text> ().enabled = true;
		msText.GetComponent <Text> ().text = message;
		// Passing true for yes or no hides that button, and false shows it.
		yesButton.GetComponent <Image> ().enabled = !yes;
		yesButton.GetComponent <Button> ().enabled = !yes;
		noButton.GetComponent <Image> ().enabled = !no;
		noButton.GetComponent <Button> ().enabled = !no;
		this.timOut = time;

	}
}

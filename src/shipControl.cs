using UnityEngine;
using System.Timers;
using UnityEngine.UI;

public class shipControl : MonoBehaviour {

	public GameObject fuelUI;
	public GameObject hpUI;
	public GameObject teileUI;

	/// <summary>
	/// Static, so these values carry over when the scene is reloaded.
	/// </summary>
	public static float hp = 100;
	public static int teile = 300;

	public int fuel = 500;

	private float fuelIn = 5;

	/// <summary>
	/// Shared hit flag, set by missiles and cleared on each fuel tick.
	/// </summary>
	public static bool wasHitted;

	// Use this for initialization
	void Start () {
		// Display the values once, each time we get back to the planet screen
		float percent = hp / 100;
		this.fuelUI.GetComponent <Text> ().text = fuel.ToString () + "L";
		// hp 40 gives a bar scaled to 0.4.
		this.hpUI.GetComponent <RectTransform> ().localScale = new Vector3(percent, 1, 1);
		this.teileUI.GetComponent <Text> ().text = teile.ToString ();

		// Entering the scene with hp at 0 or less goes to game over.
		if (hp <= 0) {
			Application.LoadLevel ("gameOver");
		}
	}
	
	// Update is called once per frame
	void Update () {

		float percent = hp / 100;

		this.fuelUI.GetComponent <Text> ().text = fuel.ToString () + "L";
		this.hpUI.GetComponent <RectTransform> ().localScale = new Vector3(percent, 1, 1);
		this.teileUI.GetComponent <Text> ().text = teile.ToString ();

		// Every 5 seconds one litre is used and the hit flag is cleared.
		if (fuelIn <= 0) {
			fuel--;
			fuelIn = 5;
			wasHitted = false;
		}

		fuelIn -= Time.deltaTime;
	}
}

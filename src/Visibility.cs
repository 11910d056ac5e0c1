/*
 * Shows the child layers from index curr_deck onward and hides the ones before. Start shows every
 * renderer, Update applies curr_deck each frame, and LeftControl and LeftShift move curr_deck up
 * or down.
 */
using UnityEngine;

public class Visibility : MonoBehaviour {
	private int curr_deck;
	private Renderer[] renderers;

	// Use this for initialization
	void Start () {
		curr_deck = 0;

		//Alles Sichtbar stellen
		foreach (Transform child in transform) {

			renderers = child.GetComponentsInChildren<Renderer>();
			foreach( Renderer rend in renderers)
			{
				rend.enabled = true;
			}
		
		}
	}
	// Update is called once per frame
	void Update () {
	
		int child_count = 0;

		foreach (Transform child in transform) {
			
			renderers = child.GetComponentsInChildren<Renderer>();
			foreach( Renderer rend in renderers)
			{
				// With curr_deck 2, the renderers under children 0 and 1 are hidden and the rest
				// are shown.
				rend.enabled = child_count > curr_deck-1;
			}

			child_count++;
		}

		if (Input.GetKeyDown (KeyCode.LeftControl)) {

			// curr_deck stops at the last child index, so at least one layer stays visible.
			if(curr_deck != child_count-1)
				curr_deck++;

		}

		if (Input.GetKeyDown (KeyCode.LeftShift)) {


			if(curr_deck != 0)
				curr_deck--;

		}

	}
}

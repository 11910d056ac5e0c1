using UnityEngine;

public class select : MonoBehaviour {

	public bool selected;
	private float timeOut;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
		// A release anywhere deselects only after the window, so the selecting release does not
		// clear it.
		if (Input.GetMouseButtonUp (0) && timeOut <= 0) {
			selected = false;
		}

		timeOut -= Time.deltaTime;

	}

	/// <summary>
	/// A click on this object selects it and opens a 0.5 second window.
	/// </summary>
	void OnMouseUp () {
		selected = true;
		timeOut = 0.5f;
	}
}

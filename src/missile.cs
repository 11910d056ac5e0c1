using UnityEngine;

public class missile : MonoBehaviour {

	private float el_time;

	private GameObject ship;

	// Use this for initialization
	void Start () {
		this.el_time = 0;
	}
	
	// Update is called once per frame
	void Update () {
		el_time +=  Time.deltaTime;
		// Removes itself after 3 seconds if nothing was hit.
		if (el_time > 3) {

			Destroy (this.gameObject);

		}
	}

	void OnCollisionEnter(Collision collision){ 
		// Any collision sets the shared hit flag.
		shipControl.wasHitted = true;
		Destroy (this.gameObject);
	}
}

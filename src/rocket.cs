/*
 * Homing rocket: it turns toward HellCat3 every frame and, within 15 units, takes 15 life and
 * destroys itself.
 */
using UnityEngine;

public class rocket : MonoBehaviour {

	private Transform targetHellcat;
	private Transform lastRotation;
	private Transform targetedRotation;

	// Use this for initialization
	void Start () {
		targetHellcat = GameObject.Find ("HellCat3").GetComponent <Transform> ();
	}
	
	// Update is called once per frame
	void Update () {
		
		this.transform.LookAt (targetHellcat.position);

		// Force is added every frame, so speed keeps building along the new heading.
		this.rigidbody.AddRelativeForce (new Vector3 (0f, 0f, 300f));

		if (Vector3.Distance (this.transform.position, targetHellcat.position) < 15f) {
			hellcatCont.life -= 15f;
			Destroy (this.gameObject);
		}

	}
}

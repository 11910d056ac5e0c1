/*
 * Handles a dropped bomb that starts two timers on its first collision. A hit on layer 8 spawns an
 * explosion and fire and takes 5 from shipControl.hp, and the bomb then destroys itself.
 */
using UnityEngine;

public class bombComt : MonoBehaviour {

	public GameObject explosion;
	public GameObject wather;
	public GameObject fire;

	/// <summary>
	/// -1 marks a timer as not started. Update only advances timers that differ from it.
	/// </summary>
	private float destroyIn = -1;
	private float explodeIn = -1;

	private bool exploded;

	private GameObject newExplo;
	
	// Update is called once per frame
	void Update () {
		if(destroyIn != -1) {
			destroyIn += Time.deltaTime;
		}

		if(explodeIn != -1) {
			explodeIn += Time.deltaTime;
			if(!exploded && explodeIn > 1.5) {
				newExplo = Instantiate(explosion, transform.position, Quaternion.identity) as GameObject;
				GameObject newfire = Instantiate(fire, transform.position, Quaternion.identity) as GameObject;
				newfire.transform.parent = transform;
				exploded = true;
				shipControl.hp -= 5;
			}
		}

		if(destroyIn > 3) {
			Destroy(newExplo);
			Destroy(gameObject);
		}
	
	}

	void OnCollisionEnter (Collision collision) {
		Debug.Log ("hit at " + collision.gameObject.layer);
		if(collision.gameObject.layer == 8) {
			// Starting at 1, the explosion fires past 1.5, about half a second after the hit.
			// Destruction follows past 3, about two seconds after it.
			explodeIn = 1;
		}
		else {
			Instantiate(wather, transform.position, Quaternion.identity);
		}
		destroyIn = 1;
	}
}

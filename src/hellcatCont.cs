/*
 * Flies an enemy plane in repeated passes. startFlight puts it at an edge facing the origin, and
 * Update pushes it forward and drops one bomb per pass. Beyond 800 units it starts a new pass, or,
 * once life is gone, it rewards the player and waits startIn seconds.
 */
using UnityEngine;

public class hellcatCont : MonoBehaviour {

	/// <summary>
	/// Static: all planes share it. It is set back to 150 when a new plane starts after a kill.
	/// </summary>
	public static float life = 150;

	public bool flying;

	private bool droped = false;
	private float dropAt;

	public GameObject bomb;

	private float startIn = 30;

	// Use this for initialization
	void Start () {
		droped = false;
		startFlight();
	}
	
	// Update is called once per frame
	void Update () {
		if(flying) {
			rigidbody.AddRelativeForce(new Vector3(0,0,800*Time.deltaTime));

			// dropAt is the distance from the origin where the bomb falls, a whole number from 80
			// to 119 picked per pass. droped keeps it to one bomb per pass.
			if(Vector3.Distance(transform.position, new Vector3(0,0,0)) < dropAt && !droped) {
				drop();
			}
			else if(Vector3.Distance(transform.position, new Vector3(0,0,0)) > 800) {
				if(life > 0) {
					startFlight();
				}
				else {
					rigidbody.velocity = new Vector3(0,0,0);
					flying = false;
					GameObject.Find("messageBox").GetComponent<message>().newMessage("You killed a Hellcat", true, true, 2);
					shipControl.teile += 150;
					shipControl.hp += 3;
					startIn = 30;
				}
			}
		}
		else {
			startIn -= Time.deltaTime;
			if(startIn <= 0) {
				life = 150;
				startFlight();
			}
		}
	}

	void startFlight() {
		rigidbody.velocity = new Vector3(0,0,0);
		flying = true;

		if(Random.Range(0,2) == 1) {
			// Half the passes start on the x = ±200 edges and the others on the z = ±100 edges.
			// Every pass starts at height 25.
			transform.position = new Vector3((Random.Range(0,2) == 1 ? 200:-200), 25, Random.Range(100,-100));
			transform.LookAt(new Vector3(0f,transform.position.y,0f));
		}
		else {
			transform.position = new Vector3(Random.Range(200,-200), 25, (Random.Range(0,2) == 1 ? 100:-100));
			transform.LookAt(new Vector3(0f,transform.position.y,0f));
		}

		droped = false;
		dropAt = Random.Range(80,120);
	}
	
	void drop() {
		droped = true;
		GameObject thatBomb = (GameObject)Instantiate(bomb,GameObject.Find("bombPort").transform.position, transform.rotation);
		// The bomb inherits the plane's velocity, so it keeps flying forward as it falls.
		thatBomb.rigidbody.velocity = rigidbody.velocity;
	}
}

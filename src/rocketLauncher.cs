using UnityEngine;

public class rocketLauncher : MonoBehaviour {
	
	private GameObject hellCat;
	private bool hellCatFlying;
	private Transform hellCatTransform;
	public GameObject rocket;
	public Transform rocketLauncherEmpty;
	public GameObject hpBalken;

	public float life = 100;

	// Use this for initialization
	void Start () {
		this.hellCat = GameObject.Find ("HellCat3");
		this.hellCatFlying = hellCat.GetComponent <hellcatCont> ().flying;
		this.hellCatTransform = hellCat.GetComponent <Transform> ();
	}
	
	// Update is called once per frame
	void Update () {

		// Loses 0.3 life per frame while the shared hit flag is set. shipControl clears the flag
		// on each 5 second fuel tick.
		if (shipControl.wasHitted) {
			life -= 0.3f;
		}
			
		hpBalken.transform.localScale = new Vector3(life/100, 1, 1);

		// Destroy takes effect at frame end, so the rest of this Update still runs.
		if (life <= 0) {
			Destroy (this.gameObject.transform.parent.gameObject);
		}

		// hellcat may not be yet released from the aircaar once the launcher is initialized
		// hence has to be updated each frame
		hellCatFlying = hellCat.GetComponent <hellcatCont> ().flying;

		if (hellCatFlying) {
			
			// Keeps its own height so it only turns around the vertical axis.
			this.transform.LookAt	(new Vector3 (hellCatTransform.position.x, this.transform.position.y,hellCatTransform.position.z));

			// Integer draws run from -50 to 79, so it never fires beyond 79 units. At distance 30,
			// 49 of 130 draws fire.
			if (Vector3.Distance (this.transform.position, hellCatTransform.position) < Random.Range (-50,80)) {

				Instantiate (rocket, rocketLauncherEmpty.position, this.transform.rotation);
			}

		}
	}
}

/*
 * Turret that turns horizontally to face the object named boot, fires projectiles at it by chance,
 * and destroys its parent once life runs out.
 */
using UnityEngine;

public class laserGun : MonoBehaviour {

	private GameObject boot;
	private bool bootIsAktiv;
	private Transform bootsTransform;
	public GameObject laserParticel;
	public GameObject hpBalken;

	public float life = 100;

	public Transform mündung;

	// Use this for initialization
	void Start () {
		this.boot = GameObject.Find ("boot");
		bootsTransform = this.boot.GetComponent <Transform> ();


	}

	// Update is called once per frame
	void Update () {
		if (life <= 0) {
			Destroy (this.gameObject.transform.parent.gameObject);
			return;
		}

		hpBalken.transform.localScale = new Vector3(life/100, 1, 1);

		bootIsAktiv = true;

		if (bootIsAktiv) {

			this.transform.LookAt (new Vector3 (bootsTransform.position.x, this.transform.position.y, bootsTransform.position.z));

			// Integer Random.Range gives -200 to 79, so at distance 30 only 49 of the 280 draws
			// fire, and from 79 up none do.
			if (Vector3.Distance (this.transform.position, bootsTransform.position) < Random.Range (-200, 80)) {

				GameObject projectile;
				projectile = Instantiate (laserParticel, mündung.position, this.transform.rotation) as GameObject;
				// Re-aims at boot's full position, height included, because the turret itself only
				// turns horizontally.
				projectile.transform.LookAt (this.boot.transform.position);
				projectile.rigidbody.AddRelativeForce(new Vector3(0f, 0f, 5000));
			}

		}





	}
}

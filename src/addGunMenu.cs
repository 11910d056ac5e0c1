/*
 * Spends the shared shipControl.teile counter to mount a gun on whichever base object gunBase last
 * gave this menu, or to repair that gun. Each build removes the gun at child index 1, parents a
 * fresh instance to the base and records it as the base's aktGun.
 */
using UnityEngine;

public class addGunMenu : MonoBehaviour {

	public GameObject gunBase;
	public GameObject laserGun;
	public GameObject flameThrower;
	public GameObject rocketLauncher;
	
	public void buildLaserGun() {
		// The check is strict, so a cost of 50 needs at least 51 parts. With exactly 50 nothing
		// happens.
		if(shipControl.teile > 50) {
			shipControl.teile -= 50;
			// Only the child at index 1 is treated as the mounted gun. It is destroyed before its
			// replacement is created.
			if(gunBase.transform.childCount > 1) {
				Destroy (gunBase.transform.GetChild(1).gameObject);
			}
			GameObject newGun = Instantiate (laserGun, gunBase.transform.position, Quaternion.identity ) as GameObject;
			// Parenting puts the new gun under the base, where later builds and repair look for
			// it.
			newGun.transform.parent = gunBase.transform;
			// The base's component and the field share the name gunBase. This field holds the
			// object, and the call fetches the component from it.
			gunBase.GetComponent<gunBase>().aktGun = newGun;
		}

	}
		
	public void buildFlameThrower() {
		if(shipControl.teile > 25) {
			shipControl.teile -= 25;
			if(gunBase.transform.childCount > 1) {
				Destroy (gunBase.transform.GetChild(1).gameObject);
			}
			GameObject newGun = Instantiate (flameThrower, gunBase.transform.position, Quaternion.identity ) as GameObject;
			newGun.transform.parent = gunBase.transform;
			gunBase.GetComponent<gunBase>().aktGun = newGun;
		}

	}
	
	public void buildRocketLauncher() {
		if(shipControl.teile > 45) {
			shipControl.teile -= 45;
			if(gunBase.transform.childCount > 1) {
				Destroy (gunBase.transform.GetChild(1).gameObject);
			}
			GameObject newGun = Instantiate (rocketLauncher, gunBase.transform.position, Quaternion.identity ) as GameObject;
			newGun.transform.parent = gunBase.transform;
			gunBase.GetComponent<gunBase>().aktGun = newGun;
		}

	}

	public void repair() {
		// Repair costs 20, checked strictly, and only when the base holds a gun.
		if(shipControl.teile > 20 && gunBase.transform.childCount > 1) {
			shipControl.teile -= 20;
			// Needs a gun at child 1 whose first child holds the gun script.
			if(gunBase.transform.GetChild (1).gameObject.transform.GetChild(0).GetComponent<rocketLauncher>() != null) {
				Debug.Log (gunBase.transform.GetChild (1).gameObject.transform.GetChild(0).GetComponent<rocketLauncher>().life);
			}
			// Only a rocketLauncher or laserGun component has its life set back to 100. A gun with
			// neither still costs the 20 parts.
			if(gunBase.transform.GetChild (1).gameObject.transform.GetChild(0).GetComponent<rocketLauncher>() != null) {
				gunBase.transform.GetChild (1).gameObject.transform.GetChild(0).GetComponent<rocketLauncher>().life = 100;
			}
			if(gunBase.transform.GetChild (1).gameObject.transform.GetChild(0).GetComponent<laserGun>() != null) {
				gunBase.transform.GetChild (1).gameObject.transform.GetChild(0).GetComponent<laserGun>().life = 100;
			}
		}
	}




	
	
}

using Pathfinding;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part of a scene: builds the objects of the level that is loaded and joins them
/// as the scripts expect. Art is left out: a model is an empty object.
/// </summary>
public static class Scenes {

	public static void Load (string level) {
		// Tests load a level over one already built, so the engine is cleared first.
		Engine.Clear ();
		Application.loadedLevelName = level;
		Debug.Log ("Loaded level " + level);
		// Any other name, such as "gameOver", builds nothing: only the name is set.
		if (level == "menu") {
			New ("menu").AddComponent<menu> ();
		}
		if (level == "level") {
			Level ();
		}
	}

	static GameObject New (string name, GameObject parent = null, float x = 0, float y = 0, float z = 0) {
		var g = new GameObject (name);
		g.transform.position = new Vector3 (x, y, z);
		g.transform.parent = parent?.transform;
		return g;
	}

	/// <summary>
	/// Returns the object, not the component, so calls chain; the inner call adds first, as Image
	/// before Button.
	/// </summary>
	static GameObject With<T> (GameObject g) where T : Component, new () {
		g.AddComponent<T> ();
		return g;
	}

	static void Level () {
		GameObject mainCamera = With<Camera> (New ("Main Camera", null, 0, 40, 0));
		mainCamera.transform.eulerAngles = new Vector3 (90, 0, 0);
		cameraControler cameraControl = mainCamera.AddComponent<cameraControler> ();
		cameraControl.minCamHeigt = 20;
		cameraControl.maxCamHeigt = 60;

		GameObject canvas = New ("Canvas");
		var hp = new GameObject ("hpUI");
		hp.AddComponent<RectTransform> ().parent = canvas.transform;
		GameObject messageBox = With<Image> (New ("messageBox", canvas));
		message box = messageBox.AddComponent<message> ();
		box.msText = With<Text> (New ("msText", messageBox));
		box.yesButton = With<Button> (With<Image> (New ("yesButton", messageBox)));
		box.noButton = With<Button> (With<Image> (New ("noButton", messageBox)));

		// Prefabs: only copied from, never run.
		GameObject laser = With<missile> (New ("laser"));
		laser.AddComponent<Rigidbody> ().useGravity = false;
		laser.AddComponent<BoxCollider> ().size = new Vector3 (0.5f, 0.5f, 0.5f);
		GameObject rocketPrefab = With<rocket> (New ("rocket"));
		rocketPrefab.AddComponent<Rigidbody> ().useGravity = false;
		GameObject laserGunPrefab = New ("laserGun");
		// The script sits on the child "turret", one level below the object the menu copies onto a
		// gun base.
		laserGun turret = New ("turret", laserGunPrefab, 0, 1, 0).AddComponent<laserGun> ();
		turret.hpBalken = New ("hpBalken", turret.gameObject, 0, 2, 0);
		turret.mündung = New ("muzzle", turret.gameObject, 0, 1, 1).transform;
		turret.laserParticel = laser;
		GameObject rocketLauncherPrefab = New ("rocketLauncher");
		rocketLauncher launcher = New ("launcher", rocketLauncherPrefab, 0, 1, 0).AddComponent<rocketLauncher> ();
		launcher.hpBalken = New ("hpBalken", launcher.gameObject, 0, 2, 0);
		launcher.rocketLauncherEmpty = New ("muzzle", launcher.gameObject, 0, 1, 1).transform;
		launcher.rocket = rocketPrefab;
		GameObject flameThrowerPrefab = New ("flameThrower");
		New ("flame", flameThrowerPrefab, 0, 1, 0);
		GameObject bomb = New ("bomb");
		bombComt bombScript = bomb.AddComponent<bombComt> ();
		bombScript.explosion = New ("explosion");
		bombScript.wather = New ("splash");
		bombScript.fire = New ("fire");
		bomb.AddComponent<Rigidbody> ();
		bomb.AddComponent<BoxCollider> ();
		// Each object used only as a source for copies is listed here, including the bomb's three
		// effects.
		foreach (GameObject prefab in new[] { laser, rocketPrefab, laserGunPrefab, rocketLauncherPrefab, flameThrowerPrefab, bomb, bombScript.explosion, bombScript.wather, bombScript.fire }) {
			Engine.Prefab (prefab);
		}

		// At x 5000 the menu stays out of view until a gun base moves it to the mouse; hiding puts
		// it back at 5000.
		addGunMenu addMenu = New ("addGunMenu", canvas, 5000).AddComponent<addGunMenu> ();
		addMenu.laserGun = laserGunPrefab;
		addMenu.rocketLauncher = rocketLauncherPrefab;
		addMenu.flameThrower = flameThrowerPrefab;

		GameObject boot = New ("boot");
		boot.layer = 8;
		// The collider is 20 by 80, the same footprint as the path graph below.
		boot.AddComponent<BoxCollider> ().size = new Vector3 (20, 4, 80);
		boot.AddComponent<welle> ();
		boot.AddComponent<Visibility> ();
		shipControl ship = boot.AddComponent<shipControl> ();
		ship.fuelUI = With<Text> (New ("fuelUI", canvas));
		ship.teileUI = With<Text> (New ("teileUI", canvas));
		ship.hpUI = hp;
		// Decks run top to bottom at y 2, 0 and -2; Visibility hides them from deck1 down.
		GameObject deck = With<Renderer> (New ("deck1", boot, 0, 2, 0));
		With<Renderer> (New ("deck2", boot, 0, 0, 0));
		With<Renderer> (New ("deck3", boot, 0, -2, 0));

		GameObject sea = New ("sea", null, 0, -5, 0);
		sea.layer = 4;
		sea.AddComponent<BoxCollider> ().size = new Vector3 (2000, 2, 2000);

		GameObject hellcat = New ("HellCat3", null, 0, 25, 0);
		Rigidbody plane = hellcat.AddComponent<Rigidbody> ();
		plane.useGravity = false;
		plane.mass = 10;
		hellcat.AddComponent<hellcatCont> ().bomb = bomb;
		New ("bombPort", hellcat, 0, 10, 0);

		AstarPath pathfinder = New ("AstarPath").AddComponent<AstarPath> ();
		pathfinder.graph.width = 20;
		pathfinder.graph.depth = 80;
		pathfinder.graph.center = new Vector3 (0, 2, 0);
		// Scanned after its size and centre are set. The blocking below must come after, since a
		// scan rebuilds the nodes.
		pathfinder.graph.Scan ();

		for (int i = 1; i <= 2; i++) {
			// i = 1 gives (6, 2, 25) and i = 2 gives (-6, 2, -25), so there is one base at each
			// end, mirrored through the middle.
			GameObject gunBaseObject = New ("gunBase" + i, deck, 6 * (3 - 2 * i), 2, 25 * (3 - 2 * i));
			gunBaseObject.AddComponent<gunBase> ().AddMenu = addMenu.gameObject;
			New ("platform", gunBaseObject, 6 * (3 - 2 * i), 2, 25 * (3 - 2 * i));
			// The node under each base is made unwalkable, so crew paths go round it.
			pathfinder.graph.GetNearest (gunBaseObject.transform.position, false).walkable = false;
		}

		GameObject sailor = With<Seeker> (With<CharacterController> (With<select> (New ("crew", deck, 0, 3, 0))));
		crew crewScript = sailor.AddComponent<crew> ();
		// A root object of its own, which the crew moves to the clicked point.
		crewScript.target = New ("target").transform;
		crewScript.mainCamera = mainCamera.GetComponent<Camera> ();
	}
}

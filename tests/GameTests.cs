using System.Collections.Generic;
using System.Linq;
using Pathfinding;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// The scripts' static fields and the scene are shared, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test plays the level as the example builds it, on the stand-in's frames.
/// </summary>
public class GameTests {

	/// <summary>
	/// Static fields outlive a test and a new Load, so each test sets them back first; seed 7 fixes
	/// the random draws.
	/// </summary>
	public GameTests () {
		shipControl.hp = 100;
		shipControl.teile = 300;
		shipControl.wasHitted = false;
		hellcatCont.life = 150;
		Time.deltaTime = 1 / 60f;
		Random.seed = 7;
		Input.mousePosition = new Vector3 (400, 300, 0);
		Scenes.Load ("level");
		// One frame runs so the scripts have run once before any test reads the scene.
		Frames (1);
	}

	static void Frames (int n) {
		for (; n > 0; n--) Engine.Frame ();
	}

	static GameObject Find (string name) {
		return GameObject.Find (name);
	}

	static T Get<T> (string name) where T : Component {
		return GameObject.Find (name).GetComponent<T> ();
	}

	/** The add-gun menu, pointed at gunBase1 as its right click does */
	static addGunMenu MenuForGunBase1 () {
		addGunMenu menu = Get<addGunMenu> ("addGunMenu");
		menu.gunBase = Find ("gunBase1");
		return menu;
	}

	[Fact]
	public void MenuStartGameLoadsTheLevel () {
		Scenes.Load ("menu");
		Find ("menu").SendMessage ("StartGame");
		Assert.True (Engine.Frame ());
		Assert.Equal ("level", Application.loadedLevelName);
	}

	[Fact]
	public void ShipControlShowsTheHudUsesFuelAndEndsTheGameWithoutHp () {
		Assert.Equal ("500L", Get<Text> ("fuelUI").text);
		Assert.Equal ("300", Get<Text> ("teileUI").text);
		shipControl.hp = 40;
		shipControl.wasHitted = true;
		// 5 * 60 + 1 frames at 1/60 s is just over five seconds, which uses one litre of fuel.
		// With hp at 40 of 100, the bar scales to 0.4.
		Frames (5 * 60 + 1);
		Assert.Equal ("499L", Get<Text> ("fuelUI").text);
		Assert.Equal (0.4f, Find ("hpUI").transform.localScale.x, 3);
		Assert.False (shipControl.wasHitted);

		// Load keeps the statics, so the rebuilt ship starts with hp 0 and the next frame goes to
		// gameOver.
		shipControl.hp = 0;
		Scenes.Load ("level");
		Assert.True (Engine.Frame ());
		Assert.Equal ("gameOver", Application.loadedLevelName);
	}

	[Fact]
	public void WelleRocksAboutItsStartingAngle () {
		Scenes.Load ("level");
		Transform boot = Find ("boot").transform;
		boot.eulerAngles = new Vector3 (10, 0, 0);
		var angles = new List<float> ();
		for (int i = 0; i < 600; i++) {
			Engine.Frame ();
			angles.Add (boot.eulerAngles.x);
		}
		// The rocking stays within 4.25 / 2 = 2.125 degrees of the starting 10, and it passes 10 ±
		// 0.5 in both directions.
		Assert.InRange (angles.Min (), 10 - 4.25f / 2, 9.5f);
		Assert.InRange (angles.Max (), 10.5f, 10 + 4.25f / 2);
	}

	[Fact]
	public void VisibilityHidesDecksFromTheTopButNeverTheLast () {
		Renderer[] decks = { Get<Renderer> ("deck1"), Get<Renderer> ("deck2"), Get<Renderer> ("deck3") };
		for (int i = 0; i < 3; i++) {
			Input.keys.Add (KeyCode.LeftControl);
			// Each key press gets two frames; after three presses two decks are hidden and the
			// lowest deck stays.
			Frames (2);
		}
		Assert.Equal (new[] { false, false, true }, decks.Select (d => d.enabled));
		Input.keys.Add (KeyCode.LeftShift);
		Frames (2);
		Assert.Equal (new[] { false, true, true }, decks.Select (d => d.enabled));
	}

	[Fact]
	public void CameraZoomsAndPansWithinItsLimits () {
		Transform cam = Find ("Main Camera").transform;
		for (int i = 0; i < 5; i++) {
			Input.scroll = 1;
			Frames (1);
		}
		// The limit is checked before the step, so the camera ends one step below 20.
		Assert.Equal (10, cam.position.y);
		// Likewise, the upper limit of 60 lets one more step of 10 through, so the camera rises
		// from 10 to 70.
		for (int i = 0; i < 8; i++) {
			Input.scroll = -1;
			Frames (1);
		}
		Assert.Equal (70, cam.position.y);
		// At the corners of the 800 by 600 screen the camera pans until x reaches ±50 and z ±20.
		Input.mousePosition = new Vector3 (0, 0, 0);
		Frames (60);
		Assert.Equal (new[] { 50f, 20f }, new[] { cam.position.x, cam.position.z });
		Input.mousePosition = new Vector3 (800, 600, 0);
		Frames (120);
		Assert.Equal (new[] { -50f, -20f }, new[] { cam.position.x, cam.position.z });
	}

	[Fact]
	public void HellcatFliesPassesDropsOneBombEachAndComesBackAfterItIsKilled () {
		Transform plane = Find ("HellCat3").transform;
		hellcatCont hellcat = plane.GetComponent<hellcatCont> ();
		Assert.Equal (25, plane.position.y);
		// The plane starts 200 out on x or 100 out on z, facing the origin.
		Assert.True (System.Math.Abs (plane.position.x) == 200 || System.Math.Abs (plane.position.z) == 100);
		Vector3 forward = plane.rotation * new Vector3 (0, 0, 1);
		Assert.True (Vector3.Distance (forward, new Vector3 (-plane.position.x, 0, -plane.position.z).normalized) < 1e-3f);

		var bombs = new HashSet<bombComt> ();
		float last = 0;
		// The loop runs until the distance to the origin drops by more than 100 in one frame,
		// which happens when the plane starts over.
		for (float now = 0; now > last - 100; now = Vector3.Distance (plane.position, new Vector3 ())) {
			last = now;
			Frames (1);
			foreach (bombComt bomb in Object.FindObjectsOfType (typeof(bombComt))) {
				if (bombs.Add (bomb)) {
					// Each new bomb appears at the bomb port while the plane is 79 to 120 from the
					// origin.
					Assert.InRange (Vector3.Distance (plane.position, new Vector3 ()), 79, 120);
					Assert.Equal (Find ("bombPort").transform.position.ToString (), bomb.transform.position.ToString ());
				}
			}
		}
		// The plane starts over in the frame in which it passes 800.
		Assert.InRange (last, 790, 800);
		Assert.Single (bombs);
		Assert.Equal (25, plane.position.y);

		hellcatCont.life = 0;
		float hp = 0, teile = 0;
		// hp and teile are read in the frame before the kill lands, so the difference is the
		// reward alone.
		while (hellcat.flying) {
			hp = shipControl.hp;
			teile = shipControl.teile;
			Frames (1);
		}
		Assert.Equal (new[] { hp + 3, teile + 150 }, new[] { shipControl.hp, shipControl.teile });
		Assert.Equal ("You killed a Hellcat", Get<Text> ("msText").text);
		Assert.True (Get<Image> ("messageBox").enabled);
		// The next plane comes about 30 seconds after the kill: it has not come after 30 * 60 - 2
		// frames, but it has after 3 more.
		Frames (30 * 60 - 2);
		Assert.False (hellcat.flying);
		Frames (3);
		Assert.True (hellcat.flying);
		// The new plane has its life back: its pass ends without a kill.
		float reward = shipControl.teile;
		Frames (60 * 60);
		Assert.True (hellcat.flying);
		Assert.Equal (reward, shipControl.teile);
	}

	[Fact]
	public void BombExplodesOnTheShipAndSplashesElsewhere () {
		GameObject bomb = Get<hellcatCont> ("HellCat3").bomb;
		// One bomb falls on the ship and one into the sea 100 away; the splash shows first.
		Object.Instantiate (bomb, new Vector3 (0, 3, 0), Quaternion.identity);
		Object.Instantiate (bomb, new Vector3 (100, -3, 0), Quaternion.identity);
		while (Find ("splash(Clone)") == null) Frames (1);
		// The bomb on the ship explodes 28 to 33 frames after the splash and costs 5 hp, only
		// once.
		Frames (27);
		Assert.Null (Find ("explosion(Clone)"));
		Assert.Equal (100, shipControl.hp);
		Frames (6);
		Assert.NotNull (Find ("explosion(Clone)"));
		Assert.NotNull (Find ("fire(Clone)"));
		Assert.Equal (95, shipControl.hp);
		// Both bombs last at least 80 more frames, and they are gone, with the explosion, within
		// 15 frames after that.
		Frames (80);
		Assert.Equal (2, Object.FindObjectsOfType (typeof(bombComt)).Length);
		Frames (15);
		Assert.Empty (Object.FindObjectsOfType (typeof(bombComt)));
		Assert.Null (Find ("explosion(Clone)"));
		Assert.Equal (95, shipControl.hp);
	}

	[Fact]
	public void GunBaseOpensTheMenuForItselfAndAnyLeftReleaseHidesIt () {
		GameObject base2 = Find ("gunBase2");
		Input.mousePosition = new Vector3 (100, 200, 0);
		Engine.mouseOver = base2;
		// Index 1 is a right release over the base; index 0 is a left release anywhere.
		Input.up[1] = true;
		Frames (1);
		Assert.Equal ("(100.0, 200.0, 0.0)", Find ("addGunMenu").transform.position.ToString ());
		Assert.Same (base2, Get<addGunMenu> ("addGunMenu").gunBase);
		Input.up[0] = true;
		Frames (1);
		Assert.Equal (5000, Find ("addGunMenu").transform.position.x);
	}

	[Fact]
	public void AddGunMenuBuildsAndRepairsForItsPriceOnly () {
		addGunMenu menu = MenuForGunBase1 ();
		Transform gunBase = menu.gunBase.transform;
		shipControl.teile = 21;
		// Nothing is built yet, so a repair takes nothing, even with 21 parts.
		menu.repair ();
		Assert.Equal (21, shipControl.teile);
		string[] builds = { "buildLaserGun", "buildFlameThrower", "buildRocketLauncher" };
		string[] guns = { "laserGun(Clone)", "flameThrower(Clone)", "rocketLauncher(Clone)" };
		int[] prices = { 50, 25, 45 };
		// Paying exactly the price builds nothing; one part more builds the gun and leaves 1. A
		// new gun replaces the last one, so the base keeps two children: the platform and the gun.
		for (int i = 0; i < 3; i++) {
			shipControl.teile = prices[i];
			menu.gameObject.SendMessage (builds[i]);
			Frames (1);
			Assert.Equal (prices[i], shipControl.teile);
			Assert.Equal (i == 0 ? "platform" : guns[i - 1], gunBase.GetChild (gunBase.childCount - 1).gameObject.name);
			shipControl.teile = prices[i] + 1;
			menu.gameObject.SendMessage (builds[i]);
			Frames (1);
			Assert.Equal (1, shipControl.teile);
			Assert.Equal (2, gunBase.childCount);
			Assert.Equal (guns[i], gunBase.GetChild (1).gameObject.name);
			Assert.Same (gunBase.GetChild (1).gameObject, gunBase.GetComponent<gunBase> ().aktGun);
		}

		rocketLauncher launcher = gunBase.GetChild (1).GetChild (0).GetComponent<rocketLauncher> ();
		launcher.life = 10;
		shipControl.teile = 20;
		// A repair costs 20 and needs more than 20: at 20 the life stays, and at 21 it goes back
		// to 100.
		menu.repair ();
		Assert.Equal (10, launcher.life);
		shipControl.teile = 21;
		menu.repair ();
		Assert.Equal (new[] { 100f, 1f }, new[] { launcher.life, shipControl.teile });
	}

	[Fact]
	public void RocketLauncherShootsHomingRocketsAtTheHellcatAndFallsWhenTheShipIsHit () {
		addGunMenu menu = MenuForGunBase1 ();
		menu.buildRocketLauncher ();
		Frames (1);
		rocketLauncher launcher = Get<rocketLauncher> ("launcher");
		// The plane is placed 20 to the right of and 20 above the launcher, so the launcher turns
		// to a yaw of 90.
		Find ("HellCat3").transform.position = launcher.transform.position + new Vector3 (20, 20, 0);
		Frames (1);
		Assert.Equal (90, launcher.transform.eulerAngles.y, 1);
		for (int i = 0; i < 120 && hellcatCont.life == 150; i++) Frames (1);
		// Each rocket hit takes 15 life.
		Assert.True (hellcatCont.life < 150 && hellcatCont.life % 15 == 0);

		shipControl.wasHitted = true;
		Frames (1);
		// One frame of a ship hit costs the launcher 0.3 life, and its bar scales with life / 100.
		Assert.Equal (99.7f, launcher.life, 3);
		Assert.Equal (0.997f, launcher.hpBalken.transform.localScale.x, 3);
		launcher.life = 0.5f;
		Frames (2);
		Assert.Null (Find ("rocketLauncher(Clone)"));
		Assert.Equal (1, Find ("gunBase1").transform.childCount);
	}

	[Fact]
	public void LaserGunShootsAtTheBootAndFallsAtNoLife () {
		addGunMenu menu = MenuForGunBase1 ();
		menu.buildLaserGun ();
		Frames (1);
		laserGun gun = Get<laserGun> ("turret");
		// gunBase1 sits at (6, 2, 25), so facing the boot's origin means a yaw of atan2(-6, -25).
		Assert.Equal (System.Math.Atan2 (-6, -25) * 180 / System.Math.PI, gun.transform.eulerAngles.y, 3);
		for (int i = 0; i < 120 && !shipControl.wasHitted; i++) Frames (1);
		Assert.True (shipControl.wasHitted);

		GameObject stray = (GameObject)Object.Instantiate (gun.laserParticel, new Vector3 (0, 50, 0), Quaternion.identity);
		stray.name = "stray";
		// A laser shot lasts between 176 and 185 frames, about three seconds.
		Frames (175);
		Assert.NotNull (Find ("stray"));
		Frames (10);
		Assert.Null (Find ("stray"));

		gun.life = 0;
		Frames (1);
		Assert.Null (Find ("laserGun(Clone)"));
	}

	[Fact]
	public void MessageShowsItsTextAndButtonsUntilItsTime () {
		Get<message> ("messageBox").newMessage ("Ahoy", false, true, 1);
		Assert.Equal ("Ahoy", Get<Text> ("msText").text);
		Behaviour[] parts = { Get<Image> ("messageBox"), Get<Text> ("msText"), Get<Image> ("yesButton"), Get<Button> ("yesButton"), Get<Image> ("noButton"), Get<Button> ("noButton") };
		Assert.Equal (new[] { true, true, true, true, false, false }, parts.Select (p => p.enabled));
		// The message shows for one second: it is still up after 58 more frames and fully off 3
		// frames later.
		Frames (58);
		Assert.True (parts[0].enabled);
		Frames (3);
		Assert.DoesNotContain (true, parts.Select (p => p.enabled));
	}

	[Fact]
	public void SelectKeepsItsOwnClickAndDropsALaterRelease () {
		select crew = Get<select> ("crew");
		Engine.mouseUp = crew.gameObject;
		Input.up[0] = true;
		Frames (1);
		Assert.True (crew.selected);
		// A later release on the same object clears the selection.
		Frames (31);
		Input.up[0] = true;
		Frames (1);
		Assert.False (crew.selected);
	}

	static float Walk (Transform walker, int frames) {
		float walked = 0;
		for (; frames > 0; frames--) {
			Vector3 from = walker.position;
			Engine.Frame ();
			walked += Vector3.Distance (from, walker.position);
		}
		return walked;
	}

	[Fact]
	public void CrewWalksItsPathAndKeepsItWhenANewOneFails () {
		Transform crew = Find ("crew").transform;
		Engine.mouseUp = crew.gameObject;
		Input.up[0] = true;
		Frames (1);
		Input.mousePosition = new Vector3 (400, 500, 0);
		Input.down[1] = true;
		Frames (2);
		Vector3 target = Find ("target").transform.position;
		Assert.True (target.z > 10);
		// It walks at most 3.3 units a second, as far at any frame rate.
		float walked = Walk (crew, 30);
		// 30 frames at 60 fps is half a second, so the crew walks at most 1.65; 15 frames at 30
		// fps is the same half second.
		Assert.InRange (walked, 1, 3.3f / 2);
		Time.deltaTime = 1 / 30f;
		Assert.Equal (walked, Walk (crew, 15), 0.05f);
		Time.deltaTime = 1 / 60f;

		// Below the middle of the screen lies a node that nothing can reach.
		AstarPath.active.graph.GetNearest (new Vector3 (0, 2, -14.6f), false).walkable = false;
		Input.mousePosition = new Vector3 (400, 100, 0);
		Input.down[1] = true;
		Frames (180);
		Assert.True (Find ("target").transform.position.z < -10);
		// The target moved to the unreachable spot, but the crew stays within 3 of the old target.
		Assert.InRange (Vector3.Distance (new Vector3 (crew.position.x, 2, crew.position.z), target), 0, 3);
	}

	[Fact]
	public void PathsGoAroundBlockedNodesFailWithoutAWayAndReturnInOrder () {
		NavGraph graph = AstarPath.active.graph;
		// This builds a wall along z 0.5 with a gap only at x 9.5, so a path around it must pass
		// that gap.
		foreach (GraphNode node in graph.nodes.Where (n => n.position.z == 0.5f && n.position.x < 9)) {
			node.walkable = false;
		}
		Seeker seeker = Get<Seeker> ("crew");
		var returned = new List<Path> ();
		Path around = seeker.StartPath (new Vector3 (-4.5f, 2, -4.5f), new Vector3 (-4.5f, 2, 4.5f), returned.Add);
		Path blocked = seeker.StartPath (new Vector3 (-4.5f, 2, -4.5f), new Vector3 (0, 2, 0.5f), returned.Add);
		Path fromWall = seeker.StartPath (new Vector3 (0, 2, 0.5f), new Vector3 (-4.5f, 2, 4.5f), returned.Add);
		// Paths come back only during a frame, in the order they were asked for.
		Assert.Empty (returned);
		Frames (1);
		Assert.Equal (new[] { around, blocked, fromWall }, returned);
		// A start on the wall is moved to a walkable node.
		Assert.True (graph.GetNearest (fromWall.vectorPath[0], false).walkable);
		Assert.Equal (PathState.Returned, around.state);
		Assert.False (around.error);
		Assert.Contains (around.vectorPath, v => v.x == 9.5f && v.z == 0.5f);
		Assert.True (blocked.error);

		graph.neighbours = NumNeighbours.Four;
		graph.Scan ();
		Path straight = seeker.StartPath (new Vector3 (-4.5f, 2, -4.5f), new Vector3 (4.5f, 2, 4.5f), returned.Add);
		// The rescan leaves no wall, so with four neighbours the path is the start plus 9 steps in
		// x and 9 in z: 19 points.
		Assert.Equal (19, straight.vectorPath.Count);
	}

	[Fact]
	public void UnityReferenceHelperGivesEachCopyItsOwnGuid () {
		var helper = new GameObject ("helper").AddComponent<UnityReferenceHelper> ();
		GameObject copy = (GameObject)Object.Instantiate (helper.gameObject, new Vector3 (), Quaternion.identity);
		// 36 characters is a Guid written with hyphens.
		Assert.Equal (36, helper.GetGUID ().Length);
		Assert.NotEqual (helper.GetGUID (), copy.GetComponent<UnityReferenceHelper> ().GetGUID ());
	}
}

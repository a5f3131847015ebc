// The game's scenes in build order, each built in code as the scene would hold its objects, with their
// inspector references set. Engine scene files are not written; sprites are blank placeholders.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {

	/// <summary>
	/// List order is build order: startMenu is scene 0, trainSelection 1, levelSelection 2 and
	/// loading 3, the indices that Application.LoadLevel and loadedLevel use. A second call would
	/// list each scene twice, and name lookup would find the first.
	/// </summary>
	public static void Register () {
		Engine.scenes.Add (("startMenu", StartMenu));
		Engine.scenes.Add (("trainSelection", TrainSelection));
		Engine.scenes.Add (("levelSelection", LevelSelection));
		Engine.scenes.Add (("loading", Loading));
	}

	/// <summary>
	/// Position is set before parent, and setting a parent keeps the world position, so x and z are
	/// world coordinates, not offsets from the parent. SetActive sets only this object's own flag,
	/// so a child of an inactive or prefab parent still does not run.
	/// </summary>
	static GameObject Obj (string name, GameObject parent = null, float x = 0, float z = 0, string tag = "Untagged", bool active = true) {
		var o = new GameObject (name) { tag = tag };
		o.transform.position = new Vector3 (x, 0, z);
		if (parent)
			o.transform.parent = parent.transform;
		o.SetActive (active);
		return o;
	}

	/// <summary>
	/// ToArray builds the objects at once, in index order, so their order in Engine.objects, which
	/// a tag search walks from first to last, follows the index.
	/// </summary>
	static GameObject[] Objs (int count, Func<int, GameObject> make) {
		return Enumerable.Range (0, count).Select (make).ToArray ();
	}

	/// <summary>
	/// With height 2 and every object here at y 0, only x and z decide overlap: the 4 long train
	/// and the 20 long station touch while their z differ by less than (4 + 20) / 2 = 12.
	/// </summary>
	static void Box (GameObject o, float width, float length, bool trigger) {
		var box = o.AddComponent<BoxCollider> ();
		box.size = new Vector3 (width, 2, length);
		box.isTrigger = trigger;
	}

	/// <summary>
	/// The Button gets no click target; the console's click command finds the method on an active
	/// script, so these buttons serve Show and the references.
	/// </summary>
	static GameObject Btn (string name, GameObject parent = null, bool active = true) {
		var o = Obj (name, parent, active: active);
		o.AddComponent<Button> ();
		return o;
	}

	// A dummy train runs along z into a trigger that puts it back on its start point.
	static void StartMenu () {
		var start = Obj ("trainStart", z: -30);
		var train = Obj ("menuTrain", z: -30, tag: "dummyTrain");
		train.AddComponent<Rigidbody> ().drag = 1;
		Box (train, 2, 4, false);
		train.AddComponent<dummyTrain> ().speed = 10;
		var loop = Obj ("loopEnd", z: 30);
		// The train, 4 long, touches this 2 long trigger once its z passes 30 - (4 + 2) / 2 = 27.
		Box (loop, 6, 2, true);
		loop.AddComponent<mainMenuTrain> ().postionObject = start.transform;
	}

	static void TrainSelection () {
		var selection = Obj ("selectionManager").AddComponent<SelectionManager> ();
		selection.camera1 = Obj ("camera1");
		selection.camera2 = Obj ("camera2", active: false);
		selection.camera3 = Obj ("camera3", active: false);
		selection.vehicles = Objs (3, i => Obj ("vehicle" + i, x: 20 * i));
		selection.descriptions = Objs (3, i => Obj ("description" + i, active: i == 0));
		selection.trainName = Obj ("trainName").AddComponent<Text> ();
		var locks = Obj ("colorLockManager").AddComponent<ColorLockManager> ();
		// Children are made swatch, then lock, so GetChild (0) is the swatch and GetChild (1) the
		// lock.
		locks.colorBTN = Objs (10, i => {
			var button = Btn ("colour" + i);
			Obj ("swatch", button);
			Obj ("lock", button);
			return button;
		});
		locks.watchAdDailog = Obj ("watchAdDialog");
		locks.notInternet = Obj ("noInternetPanel", active: false);
		locks.buyBtn = Btn ("buyButton");
		locks.mSelectionManager = selection;
	}

	static void LevelSelection () {
		Obj ("ads").AddComponent<Kaizen> ();
		var levels = Obj ("levelLockManager").AddComponent<LevelLockManager> ();
		levels.viewSlider = Obj ("levelScroll").AddComponent<Scrollbar> ();
		levels.slideValue = 0.25f;
		levels.goodluck = Obj ("goodLuckPanel", active: false);
		Btn ("level1");
		// level1 is left out, so buttons [i] is the button named level (i + 2), from level2 to
		// level10, each with a lock child.
		levels.buttons = Objs (9, i => {
			var button = Btn ("level" + (i + 2));
			Obj ("lock", button);
			return button;
		});
	}

	// The level scene. Scripts are created in an order in which each Start finds what it looks for:
	// PlayerPositionManager first, since it activates the chosen train that the others look up.
	// Each level runs along z: spawn point, action camera, stop station, finish station, then the
	// stretch where oncoming trains run until they leave the track.
	static void Loading () {
		Obj ("ads").AddComponent<Kaizen> ();
		var game = Obj ("gameManager").AddComponent<GameManager> ();
		game.pauseMenu = Obj ("pauseMenu");
		game.levelFailedMenu = Obj ("levelFailedMenu");
		game.StationMissed = Obj ("stationMissedMenu");
		game.levelCompleteMenu = Obj ("levelCompleteMenu");
		var positions = Obj ("playerPositionManager").AddComponent<PlayerPositionManager> ();
		var cameras = Obj ("cameraHolder", tag: "cameraHolder");
		var boarding = Obj ("boardingPanel", tag: "passangerBoring", active: false);
		var stubs = Obj ("trainStubs", tag: "trainStubs");
		var hud = Obj ("hud").AddComponent<allTrainParameterhandler> ();
		hud.distanto = Obj ("distanceText").AddComponent<Text> ();
		hud.TrainSpeed = Obj ("speedText").AddComponent<Text> ();
		hud.warningImag = Obj ("warning", active: false);

		var door = Obj ("trainDoor", x: 3, z: 150);
		Box (door, 1, 1, true);
		door.AddComponent<passangerdes> ();
		var group = Obj ("passengerGroup");
		// As a prefab, the group and its passengers have activeInHierarchy false, so none of their
		// scripts run and their boxes are not tested. A copy from Instantiate has prefab false and
		// runs, with its fields still pointing at this scene's door, cameras and panels, since
		// Copy keeps field values as they are.
		group.prefab = true;
		var bore = group.AddComponent<borePassanger> ();
		bore.allcamerasHolder = cameras;
		bore.passangerboringui = boarding;
		bore.trainStubs = stubs;
		for (int i = 0; i < 3; i++) {
			var passenger = Obj ("passenger" + i, group, 2 * i, tag: "passanger");
			Box (passenger, 1, 1, false);
			passenger.AddComponent<UnityEngine.AI.NavMeshAgent> ().speed = 2;
			passenger.AddComponent<passanger> ().destination = door;
		}

		// Spawn i is at z -10 * i, so level 2 starts at -20 and level 9 at -90.
		positions.playerPositions = Objs (10, i => Obj ("spawn" + i, z: -10 * i));
		positions.maps = Objs (10, i => Obj ("map" + i));
		positions.levelItems = Objs (10, i => {
			var items = Obj ("levelItems" + i);
			// Each level's items hold their own pair: the stop station at z 150, whose nextDes is
			// this finish station, which starts inactive 150 further on.
			var finish = Obj ("finishStation", items, z: 300, active: false);
			Box (finish, 4, 20, true);
			finish.AddComponent<destination> ().finishPoint = true;
			var stop = Obj ("station", items, z: 150, tag: "destination");
			Box (stop, 4, 20, true);
			var station = stop.AddComponent<destination> ();
			station.nextDes = finish;
			station.allparameter = hud;
			station.passangerView = group;
			station.positionforInstentiate = Obj ("platform", items, 8, 150);
			station.passangerBoringUI = boarding;
			return items;
		});
		var reverse = Obj ("reverseButton");
		positions.trains = Objs (3, i => {
			var train = Obj ("train" + i, tag: "Player", active: false);
			train.AddComponent<Rigidbody> ().drag = 0.5f;
			Box (train, 2, 4, false);
			train.AddComponent<AudioSource> ();
			train.AddComponent<tranformForwordTrain> ().reversebtn = reverse;
			// The camera point is a child 8 behind the train; a moving parent carries its
			// children, so it stays 8 behind while the train drives.
			Obj ("cameraPoint", train, z: -8, tag: "cameraPoint");
			Obj ("lookat", train, tag: "Lookat");
			return train;
		});

		var mission = Obj ("missionPanel", active: false);
		var objective = Obj ("objectiveManager").AddComponent<objectiveManager> ();
		objective.canvs = mission;
		objective.missionText = Obj ("missionText", mission).AddComponent<Text> ();
		objective.objectives = Enumerable.Range (1, 10).Select (n => "Level " + n + ": board the passengers at the station, then stop at the last station before the oncoming trains.").ToArray ();

		// minValue stays 0, so typed values are clamped into 0 to 10.
		var throttle = Obj ("throttle").AddComponent<Slider> ();
		throttle.maxValue = 10;
		throttle.gameObject.AddComponent<transformSlider> ().mSlider = throttle;
		var image = reverse.AddComponent<Image> ();
		var reversing = reverse.AddComponent<reverseTrain> ();
		reversing.forword = image.sprite = new Sprite { name = "forward" };
		reversing.backWord = new Sprite { name = "backward" };
		reversing.thisbutton = image;
		Obj ("hornButton").AddComponent<horn> ().audioSource = Obj ("hornSound", active: false);
		var spline = Obj ("trainManager").AddComponent<trainManager> ();
		spline.mSplineMove = Obj ("splineTrain", x: -20).AddComponent<SWS.splineMove> ();
		spline.mSlider = throttle;

		// All three cameras sit under cameraHolder, so deactivating the holder stops them
		// together.
		var follow = Obj ("followCamera", cameras);
		follow.AddComponent<lookKroCamera> ().tagName = "cameraPoint";
		var trainCamera = Obj ("trainCamera", cameras, 10, 20);
		trainCamera.AddComponent<looktoTrain> ();
		var sideCamera = Obj ("sideCamera", cameras, -10, 120);
		sideCamera.AddComponent<pointCameras> ();
		Obj ("cameraChanger").AddComponent<cameraChanger> ().cameras = new[] { follow, trainCamera, sideCamera };
		// Seen from the side camera at (-10, 0, 120), this point at (10, 0, 150) lies along (20,
		// 0, 30).
		Obj ("sideLookPoint", x: 10, z: 150, tag: "sidelookat");
		var action = Obj ("actionCameraTrigger", z: 50);
		Box (action, 6, 2, true);
		var activator = action.AddComponent<actionCameraActivator> ();
		// The trigger is 2 long at z 50, so a 4 long train touches it while its z is within 3 of
		// 50.
		activator.actionCamera = Obj ("actionCamera", x: 6, z: 50);
		activator.invokeTime = 3;

		var oncoming = Obj ("oncomingTrain", tag: "dummyTrain");
		oncoming.prefab = true;
		oncoming.AddComponent<Rigidbody> ().drag = 1;
		Box (oncoming, 2, 4, true);
		oncoming.AddComponent<dummyTrain> ().speed = -2;
		// The explosion is a scene object, not a child of the prefab, so every copy shares this
		// one.
		oncoming.AddComponent<levelfailed> ().explosion = Obj ("explosion", active: false);
		var spawner = Obj ("dummyTrainManager").AddComponent<dummyTrainManager> ();
		spawner.objectToBeInstentiate = oncoming;
		spawner.positions = Objs (4, i => Obj ("dummySpawn" + i, z: 500 + 5 * i)).Select (o => o.transform).ToArray ();
		// The exits and the oncoming box are all triggers; Engine.Physics still pairs them,
		// because it needs only one of the two to be a trigger.
		foreach (var z in new[] { 360, 350 }) {
			var exit = Obj ("trackExit", z: z);
			Box (exit, 6, 2, true);
			exit.AddComponent<distroyTrain> ();
		}
	}
}

// The game's scenes in build order, each built in code as the scene would hold its objects, with their
// inspector references set. Engine scene files are not written; sprites are blank placeholders.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {

	public static void Register () {
		Engine.scenes.Add (("startMenu", StartMenu));
		Engine.scenes.Add (("trainSelection", TrainSelection));
		Engine.scenes.Add (("levelSelection", LevelSelection));
	}

	static GameObject Obj (string name, GameObject parent = null, float x = 0, float z = 0, string tag = "Untagged", bool active = true) {
		var o = new GameObject (name) { tag = tag };
		o.transform.position = new Vector3 (x, 0, z);
		if (parent)
			o.transform.parent = parent.transform;
		o.SetActive (active);
		return o;
	}

	static GameObject[] Objs (int count, Func<int, GameObject> make) {
		return Enumerable.Range (0, count).Select (make).ToArray ();
	}

	static void Box (GameObject o, float width, float length, bool trigger) {
		var box = o.AddComponent<BoxCollider> ();
		box.size = new Vector3 (width, 2, length);
		box.isTrigger = trigger;
	}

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
		levels.buttons = Objs (9, i => {
			var button = Btn ("level" + (i + 2));
			Obj ("lock", button);
			return button;
		});
	}
}

using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The game keeps static state, so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test starts a new game: nothing saved, the first level, the game's statics and time reset.</summary>
public abstract class Play {
	protected Play () {
		PlayerPrefs.DeleteAll ();
		PlayerPositionManager.currentLevel = 0;
		tranformForwordTrain.reverse = false;
		distroyTrain.once = false;
		Advertisement.testResult = null;
		Time.timeScale = 1;
	}

	/// <summary>Types the lines into the example, as a user would.</summary>
	protected static string Type (params string[] lines) { return string.Concat (lines.Select (Program.Exec)); }

	/// <summary>The line of show's screen that an active object of that name has, or null.</summary>
	protected static string Screen (string name) {
		return Program.Exec ("show").Split ('\n').FirstOrDefault (l => l == name || l.StartsWith (name + " "));
	}

	/// <summary>Opens the level scene for a level and a train, as the menus leave them.</summary>
	protected static void Level (int level, int vehicle = 0) {
		PlayerPositionManager.currentLevel = level;
		PlayerPrefs.SetInt ("selectedVehicle", vehicle);
		Type ("scene loading");
	}

	protected static Transform Train () { return GameObject.FindGameObjectWithTag ("Player").transform; }

	protected static T Find<T> () where T : Object { return Object.FindObjectOfType<T> (); }
}

// The start: a console program that does the engine's part and no more. It holds the game's scenes in
// build order (Scenes.cs), opens startMenu, runs frames and reads typed commands until input ends.
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	const float FrameLength = 1 / 50f;
	const string Usage = "commands: scene NAME, click METHOD [ARG], slide VALUE, run N, show\n";

	static Program () {
		Scenes.Register ();
	}

	public static void Main () {
		System.Console.Write (Exec ("scene startMenu"));
		for (string line; (line = System.Console.ReadLine ()) != null;)
			System.Console.Write (Exec (line));
	}

	public static string Exec (string line) {
		var words = line.Split (' ', System.StringSplitOptions.RemoveEmptyEntries);
		try {
			switch (words.Length == 0 ? "" : words [0]) {
			case "":
				return "";
			case "scene":
				Application.LoadLevel (words [1]);
				Engine.Frame (FrameLength);
				return "";
			case "click":
				return Click (words [1], words.Length > 2 ? words [2] : null);
			case "slide":
				var slider = Object.FindObjectOfType<Slider> ();
				if (!slider)
					return "no slider in this scene\n";
				slider.value = float.Parse (words [1]);
				return "";
			case "run":
				for (int i = int.Parse (words [1]); i > 0; i--)
					Engine.Frame (FrameLength);
				return "";
			case "show":
				return Show ();
			default:
				return "unknown command " + words [0] + "; " + Usage;
			}
		} catch (System.Exception e) when (e is System.FormatException || e is System.IndexOutOfRangeException) {
			return Usage;
		}
	}

	// Presses a button whose OnClick calls the public method on the open scene's script that has it.
	static string Click (string method, string arg) {
		var script = Engine.components.OfType<MonoBehaviour> ().FirstOrDefault (s => s.gameObject.activeInHierarchy
			&& s.GetType ().GetMethod (method, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly) != null);
		if (!script)
			return "no script in this scene has " + method + "\n";
		Engine.Send (script, method, arg == null ? new object[0] : new object[] { int.TryParse (arg, out var n) ? n : arg });
		Engine.Frame (FrameLength);
		return "";
	}

	// What the screen shows: each active object with its UI state, then time and the saved keys.
	static string Show () {
		var text = new StringBuilder ("scene " + Engine.scenes [Application.loadedLevel].name + "\n");
		foreach (var o in Engine.objects.Where (o => o.activeInHierarchy)) {
			text.Append (o.name);
			foreach (var c in Engine.components.Where (c => c.gameObject == o))
				text.Append (c switch {
					Text t => " text \"" + t.text + "\"",
					Button b => " interactable " + b.interactable,
					Slider s => " value " + s.value,
					Scrollbar s => " value " + s.value,
					Image i => " sprite " + i.sprite?.name,
					Rigidbody r => " position " + o.transform.position + " velocity " + r.velocity,
					tranformForwordTrain t => " Velocity " + t.Velocity,
					AudioSource a => " volume " + a.volume,
					_ => ""
				});
			text.Append ('\n');
		}
		text.Append ("timeScale " + Time.timeScale + "\nprefs " + string.Join (" ", PlayerPrefs.ints.Select (p => p.Key + "=" + p.Value)) + "\n");
		return text.ToString ();
	}
}

// Plays the engine's part: builds the scenes in code, since engine scenes are not written, loads
// them, and turns lines of input into frames, button clicks and driving, writing the screen after each.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Host {
	// Checkpoints per level, as many as gameplay.Start counts for it.
	static readonly int[] checkpoints = { 4, 5, 5, 4, 6, 7, 8, 9, 11, 12, 8, 8, 7, 9, 7, 8, 10, 7, 5, 7, 4, 5, 5, 4, 8, 10, 5, 5, 7, 2 };
	// The loaded scene's script, which gets the clicks.
	static MonoBehaviour script;

	public static void Main () {
		Play (Console.In, Console.Out);
	}

	// The build's scenes: 0 and 1 the menu, 2 the gameplay.
	public static void AddScenes () {
		Engine.scenes.Clear ();
		Engine.scenes.Add (Menu);
		Engine.scenes.Add (Menu);
		Engine.scenes.Add (Gameplay);
	}

	// One command a line: "click NAME [N]", "wait S" or "drive".
	public static void Play (TextReader input, TextWriter output) {
		AddScenes ();
		Engine.Load (0);
		string line;
		while ((line = input.ReadLine ()) != null) {
			string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			if (words [0] == "click")
				Engine.Send (script.gameObject, words [1], words.Length > 2 ? int.Parse (words [2]) : null);
			else if (words [0] == "wait")
				for (int frame = (int) (double.Parse (words [1], CultureInfo.InvariantCulture) * 32); frame > 0; frame--)
					Engine.Frame (1f / 32);
			else if (words [0] == "drive")
				Drive ();
			output.WriteLine (Show ());
		}
	}

	// The car drives onto the open checkpoint; its trigger fires where its collider is on.
	static void Drive () {
		GameObject checkpoint = GameObject.FindGameObjectWithTag ("CheckPoint");
		GameObject car = GameObject.FindGameObjectWithTag ("cars");
		car.transform.position = checkpoint.transform.position;
		BoxCollider collider = checkpoint.GetComponent<BoxCollider> ();
		if (collider.enabled)
			Engine.Send (car, "OnTriggerEnter", collider);
	}

	static string Show () {
		string screen = "scene " + Application.loadedLevel + " | ";
		if (script is mainmenu menu)
			return screen + Open (menu.MainMenuPannel, menu.LevelSelectPannel);
		gameplay game = (gameplay) script;
		return screen + Open (game.GamePlayPannel, game.PausePannel, game.FailPannel, game.completePannel)
			+ " | time " + game.timeText.text + " | score " + game.ScoreText.text
			+ " | checkpoints " + game.CheckPointText.text
			+ " | pointer " + game.players.transform.GetChild (0).GetChild (0).rotation;
	}

	static string Open (params GameObject[] panels) {
		return string.Join (" ", panels.Where (p => p.active).Select (p => p.name));
	}

	static void Menu () {
		mainmenu menu = new GameObject ("mainmenu").AddComponent<mainmenu> ();
		menu.MainMenuPannel = new GameObject ("MainMenuPannel");
		menu.LevelSelectPannel = new GameObject ("LevelSelectPannel");
		script = menu;
	}

	static void Gameplay () {
		GameObject car = new GameObject ("players");
		car.tag = "cars";
		gameplay game = car.AddComponent<gameplay> ();
		game.players = car;
		game.audio = car.AddComponent<AudioSource> ();
		game.Buttonaudiclip = new AudioClip ("Buttonaudiclip");
		game.completeaudiclip = new AudioClip ("completeaudiclip");
		game.failaudiclip = new AudioClip ("failaudiclip");
		game.CheckPointaudiclip = new AudioClip ("CheckPointaudiclip");
		// The car's first child is its body, which carries the pointer.
		GameObject body = Child ("body", car);
		Child ("pointer", body).AddComponent<lookscript> ();

		GameObject cam = new GameObject ("Cam");
		cam.tag = "Cam";
		cam.AddComponent<RCCCarCamera> ();
		cam.AddComponent<RCCCamManager> ();

		game.GamePlayPannel = new GameObject ("GamePlayPannel");
		game.PausePannel = Closed (new GameObject ("PausePannel"));
		game.FailPannel = Closed (new GameObject ("FailPannel"));
		game.completePannel = Closed (new GameObject ("completePannel"));
		game.ScoreText = new GameObject ("ScoreText").AddComponent<Text> ();
		game.timeText = new GameObject ("timeText").AddComponent<Text> ();
		game.CheckPointText = new GameObject ("CheckPointText").AddComponent<Text> ();

		// One closed child per level, holding its checkpoints in a zigzag so that the pointer
		// turns from one to the next; only the first is open. Each level spawns a little apart.
		game.checkPointLevel = new GameObject ("checkPointLevel");
		game.positions = new GameObject [checkpoints.Length];
		for (int level = 1; level <= checkpoints.Length; level++) {
			GameObject checkpointsOfLevel = Closed (Child ("level " + level, game.checkPointLevel));
			for (int i = 0; i < checkpoints [level - 1]; i++) {
				GameObject checkpoint = Child ("checkpoint " + (i + 1), checkpointsOfLevel);
				checkpoint.tag = "CheckPoint";
				checkpoint.AddComponent<BoxCollider> ();
				checkpoint.transform.position = new Vector3 (10 * (i % 2), 0, 10 * (i + 1));
				checkpoint.SetActive (i == 0);
			}
			game.positions [level - 1] = new GameObject ("spawn " + level);
			game.positions [level - 1].transform.position = new Vector3 (0, 0, -level);
		}
		game.levelObjects = Enumerable.Range (1, 15).Select (i => new GameObject ("scenery " + i)).ToArray ();
		script = game;
	}

	static GameObject Child (string name, GameObject parent) {
		GameObject child = new GameObject (name);
		child.transform.SetParent (parent.transform);
		return child;
	}

	static GameObject Closed (GameObject panel) {
		panel.SetActive (false);
		return panel;
	}
}

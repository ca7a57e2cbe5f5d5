// The start: does the engine's part of starting the game. It builds each scene in code as Unity
// would load it, runs the frames and takes typed commands (README.md lists them).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	/// <summary>
	/// Reads commands until Application.Quit sets Host.quit or standard input ends. A failing
	/// command is reported and the loop goes on.
	/// </summary>
	public static void Main ()
	{
		Start ();
		string line;
		while (!Host.quit && (line = Console.ReadLine ()) != null) {
			try {
				Command (line);
			} catch (Exception e) {
				// Click calls through MethodInfo.Invoke, which wraps a script's exception in
				// TargetInvocationException, so the inner message is the one worth printing.
				Console.WriteLine ((e.InnerException ?? e).Message);
			}
		}
	}

	/// <summary>
	/// Registers the scenes in build order and loads the splash.
	/// </summary>
	public static void Start ()
	{
		// Set before Host.Start, because Host.Start builds the splash scene at once and components
		// get Awake as they are attached. Until set, both read 0.
		Screen.width = 800;
		Screen.height = 480;
		// The order gives the build indices 0, 1 and 2 that Application.LoadLevel(int) and
		// loadedLevel use.
		Host.Start (("splashScene", SplashScene), ("menuScene", MenuScene), ("gameScene", GameScene));
		// Built after the splash scene loads, then taken out of the scene by Host.Prefab. The
		// frames never update it and Find never sees it, while Resources.Load serves it under the
		// name Civilian.
		Host.Prefab (Civilian ());
	}

	public static void Command (string line)
	{
		// Runs of spaces give no empty words. A missing argument throws IndexOutOfRangeException,
		// which Main prints.
		var w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		switch (w[0]) {
		case "click":
			// Each further word becomes a boxed float, so "click X 0.5" passes one float argument.
			// A method whose parameter has another type makes Invoke throw.
			Click (w[1], w.Skip (2).Select (n => (object)Number (n)).ToArray ());
			break;
		case "key":
			// Host clears keys and buttons after every frame, so a key counts only for the next
			// frame and needs a wait after it.
			Host.keys.Add (Enum.Parse<KeyCode> (w[1]));
			break;
		case "button":
			Host.buttons.Add (w[1]);
			break;
		case "mouse":
			// Unlike keys, the mouse position stays until it is set again.
			Input.mousePosition = new Vector3 (Number (w[1]), Number (w[2]), 0f);
			break;
		case "move":
			// Find sees only active objects, so a hidden or unknown name gives null and then a
			// NullReferenceException.
			GameObject.Find (w[1]).transform.position = Vector (w);
			break;
		case "turn":
			GameObject.Find (w[1]).transform.eulerAngles = Vector (w);
			break;
		case "speed":
			var car = GameObject.Find (w[1]);
			// The velocity follows the car's current facing: after "turn BUS 0 90 0", "speed BUS
			// 1" gives (1, 0, 0). Host does not move bodies by their velocity; scripts only read
			// it.
			car.GetComponent<Rigidbody> ().velocity = car.transform.forward * Number (w[2]);
			break;
		case "wait":
			// Host.Run runs Math.Round(seconds / FrameTime) frames: "wait 1" is 60 frames, "wait
			// 0.1" is 6 and "wait 0.02" is 1.
			Host.Run (Number (w[1]));
			break;
		case "show":
			Show ();
			break;
		default:
			Console.WriteLine ("unknown command: " + line);
			break;
		}
	}

	static float Number (string s)
	{
		return float.Parse (s, CultureInfo.InvariantCulture);
	}

	static Vector3 Vector (string[] w)
	{
		return new Vector3 (Number (w[2]), Number (w[3]), Number (w[4]));
	}

	// A UI button or slider: the public method of the scene's script that has it.
	static void Click (string method, object[] args)
	{
		// Searches every object of the loaded scene, active or not, in creation order. It calls
		// the first script that has a public instance method of that name and argument count. A
		// name with several public overloads makes GetMethod throw AmbiguousMatchException.
		foreach (var script in Host.objects.SelectMany (o => o.components).OfType<MonoBehaviour> ()) {
			var m = script.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public);
			if (m != null && m.GetParameters ().Length == args.Length) {
				m.Invoke (script, args);
				return;
			}
		}
		Console.WriteLine ("nothing here has " + method);
	}

	static void Show ()
	{
		// A null Text or SpriteRenderer converts to false through Object's bool operator, so only
		// the parts that exist are printed.
		Console.WriteLine ("scene " + Application.loadedLevel + " " + Host.scenes[Application.loadedLevel].name);
		foreach (var o in Host.objects.Where (o => o.activeInHierarchy)) {
			var text = o.GetComponent<Text> ();
			var sprite = o.GetComponent<SpriteRenderer> ();
			Console.WriteLine ("  " + o.name + " " + o.transform.position + " " + o.transform.eulerAngles
				+ (text ? " \"" + text.text + "\" " + text.color : "") + (sprite ? " " + sprite.color : ""));
		}
	}

	static GameObject Make (string name, GameObject parent = null)
	{
		var o = new GameObject (name);
		// The parent setter keeps the world position, so a child starts at the origin and the
		// position values set later are world ones.
		o.transform.parent = parent?.transform;
		return o;
	}

	static void SplashScene ()
	{
		Make ("Loading").AddComponent<LoadingScene> ();
	}

	static void MenuScene ()
	{
		var menu = Make ("MenuManager");
		menu.AddComponent<AudioSource> ();
		var manager = menu.AddComponent<MenuManager> ();
		menu.AddComponent<AdmobInterstitial> ();
		Make ("Menu").AddComponent<TiltWindow> ();
		var setting = Make ("Setting");
		manager.SoundsLabel = Make ("SoundsLabel", setting).AddComponent<Text> ();
		manager.MusicLabel = Make ("MusicLabel", setting).AddComponent<Text> ();
		var volume = Make ("Volume", setting);
		volume.AddComponent<Text> ();
		volume.AddComponent<ShowSliderValue> ();
		Make ("Escape");
		var levels = Make ("LevelS");
		// These are children of LevelS: L1 to L15, Lock2 to Lock15 (none for level 1), and the
		// stop sprites. Hiding LevelS hides them from Find and from the frames.
		for (int i = 1; i <= 15; i++)
			Make ("L" + i, levels);
		for (int i = 2; i <= 15; i++)
			Make ("Lock" + i, levels);
		for (int i = 1; i <= 7; i++)
			Make ("Stop" + i, levels).AddComponent<SpriteRenderer> ();
		for (int i = 1; i <= 5; i++)
			Make ("SStop" + i, levels).AddComponent<SpriteRenderer> ();
		var map = Make ("Map", levels).AddComponent<StopColorChange> ();
		map.green = Color.green;
		map.red = Color.red;
	}

	/// <summary>
	/// The points lie at x 5: Point1 to Point3 at z 50, 52 and 54, Point4 at z 100 and Point20 at z
	/// 352.
	/// </summary>
	static void GameScene ()
	{
		var master = Make ("GameMaster");
		master.AddComponent<AudioSource> ();
		var game = master.AddComponent<GameMaster> ();
		game.Sedan = Vehicle ("Sedan");
		game.SedanCam = FollowCamera ("SedanCam");
		game.Ferari = Vehicle ("Ferrari");
		game.ferariCam = FollowCamera ("FerrariCam");
		game.Bus = Vehicle ("BUS");
		game.BusCam = FollowCamera ("BusCam");
		game.Saloon = Vehicle ("Saloon");
		game.SaloonCam = FollowCamera ("SaloonCam");
		Make ("Quad");
		foreach (var panel in new[] { "GamePlay", "Pause", "GameOver", "LevelComplet", "Setting", "RCCCanvas" })
			Make (panel);
		// Three points to a stop beside the road, the stops 50 apart along z.
		for (int i = 0; i < 20; i++)
			Make ("Point" + (i + 1)).transform.position = new Vector3 (5f, 0f, 50f * (i / 3 + 1) + 2f * (i % 3));
		var water = Make ("Water");
		water.tag = "Water";
		water.transform.position = new Vector3 (40f, 0f, 0f);
		// A car's collider has radius 2, so a car touches the water when it is closer than 12
		// units to (40, 0, 0).
		water.AddComponent<Collider> ().radius = 10f;
	}

	// Every vehicle starts at the road's start, facing along it.
	static GameObject Vehicle (string name)
	{
		var car = Make (name);
		car.AddComponent<RCCCarControllerV2> ();
		car.AddComponent<Rigidbody> ();
		car.AddComponent<Collider> ().radius = 2f;
		car.AddComponent<GameOver> ();
		var seat = Make ("HaveSeat", car);
		seat.tag = "HaveSeat";
		// Set while the car is still at the origin, so this becomes a fixed offset of 2 along the
		// car's own x axis. The seat's collider lies within 2 + 0.5 of the car's, so the host
		// reports that pair touching from the first frame on.
		seat.transform.position = new Vector3 (2f, 0f, 0f);
		seat.AddComponent<Collider> ();
		// Cam sits 3 up and 8 behind and Look sits 2 up and 1 ahead, both in the car's own frame.
		Make ("Cam", car).transform.position = new Vector3 (0f, 3f, -8f);
		Make ("Look", car).transform.position = new Vector3 (0f, 2f, 1f);
		return car;
	}

	static GameObject FollowCamera (string name)
	{
		var cam = Make (name);
		cam.transform.position = new Vector3 (0f, 10f, -20f);
		cam.AddComponent<CameraFollow> ();
		return cam;
	}

	static GameObject Civilian ()
	{
		var civilian = new GameObject ("Civilian") { tag = "Civilian" };
		civilian.AddComponent<CivilianAi> ();
		civilian.AddComponent<Animator> ();
		civilian.AddComponent<Collider> ();
		return civilian;
	}
}

// The engine's host side, a stand-in for what Unity does between the scripts: not part of its API.
// It holds the loaded scene, runs the frames (Start, Update, coroutines, LateUpdate, triggers,
// delayed Destroy, then a pending LoadLevel) and takes the input that the start types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Host {
		public const float FrameTime = 1f / 60f;

		public static List<GameObject> objects = new List<GameObject> ();
		public static List<(string name, Action build)> scenes = new List<(string, Action)> ();
		public static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject> ();
		public static HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		public static HashSet<string> buttons = new HashSet<string> ();
		public static int loaded;
		public static int pending = -1;
		public static bool quit;

		static int frames;
		internal static double time { get { return frames * (double)FrameTime; } }
		internal static List<(Object obj, double due)> destroys = new List<(Object, double)> ();
		static List<(MonoBehaviour owner, IEnumerator routine, double due)> routines = new List<(MonoBehaviour, IEnumerator, double)> ();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();

		/// <summary>
		/// Registers the scenes in build order and loads the first.
		/// </summary>
		public static void Start (params (string name, Action build)[] list)
		{
			scenes = list.ToList ();
			quit = false;
			frames = 0;
			Load (0);
		}

		/// <summary>
		/// Takes the object out of the scene and serves it to Resources.Load by its name.
		/// </summary>
		public static void Prefab (GameObject prefab)
		{
			objects.Remove (prefab);
			prefabs[prefab.name] = prefab;
		}

		static void Load (int index)
		{
			foreach (var o in objects)
				o.destroyed = true;
			objects.Clear ();
			destroys.Clear ();
			routines.Clear ();
			touching.Clear ();
			loaded = index;
			pending = -1;
			scenes[index].build ();
		}

		public static void Run (float seconds)
		{
			for (int i = 0; i < Math.Round (seconds / FrameTime); i++)
				Frame ();
		}

		public static void Frame ()
		{
			var behaviours = objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();
			foreach (var b in behaviours.Where (b => !b.started && Live (b))) {
				b.started = true;
				Send (b, "Start");
			}
			foreach (var b in behaviours.Where (b => b.started && Live (b)))
				Send (b, "Update");
			foreach (var r in routines.Where (r => time >= r.due && Live (r.owner)).ToList ()) {
				routines.Remove (r);
				Step (r.owner, r.routine);
			}
			foreach (var b in behaviours.Where (b => b.started && Live (b)))
				Send (b, "LateUpdate");
			Triggers ();
			foreach (var d in destroys.Where (d => time >= d.due).ToList ()) {
				destroys.Remove (d);
				d.obj.destroyed = true;
			}
			objects.RemoveAll (o => !o);
			keys.Clear ();
			buttons.Clear ();
			frames++;
			if (pending >= 0)
				Load (pending);
		}

		static bool Live (MonoBehaviour b)
		{
			return b && b.gameObject.activeInHierarchy;
		}

		// Runs a coroutine to its next yield and waits the seconds it asks for.
		internal static void Step (MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext ())
				routines.Add ((owner, routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0f)));
		}

		// Two active colliders touch while they are within the sum of their radii.
		static void Triggers ()
		{
			var live = GameObject.Active ().SelectMany (o => o.components).OfType<Collider> ().ToList ();
			var now = new HashSet<(Collider, Collider)> ();
			for (int i = 0; i < live.Count; i++)
				for (int j = i + 1; j < live.Count; j++)
					if (Vector3.Distance (live[i].transform.position, live[j].transform.position) < live[i].radius + live[j].radius)
						now.Add ((live[i], live[j]));
			foreach (var (a, b) in now.Except (touching))
				Contact (a, b, "OnTriggerEnter");
			foreach (var (a, b) in touching.Except (now).Where (p => live.Contains (p.Item1) && live.Contains (p.Item2)))
				Contact (a, b, "OnTriggerExit");
			touching = now;
		}

		static void Contact (Collider a, Collider b, string message)
		{
			foreach (var c in a.gameObject.components.OfType<MonoBehaviour> ().ToList ())
				Send (c, message, b);
			foreach (var c in b.gameObject.components.OfType<MonoBehaviour> ().ToList ())
				Send (c, message, a);
		}

		/// <summary>
		/// Calls the script's message if it has one; an exception is printed and the frame goes on.
		/// </summary>
		internal static void Send (Component c, string message, params object[] args)
		{
			var method = c.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				method?.Invoke (c, args);
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine (e.InnerException);
			}
		}
	}
}

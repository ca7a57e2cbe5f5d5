// Stand-in for the Unity engine's services and built-in components (Time, Input, Screen, PlayerPrefs,
// Application, Resources, Debug, Rigidbody, Collider, Animator, AudioSource, SpriteRenderer) and for
// the Android ad plug-in behind AndroidJavaObject. Not the real engine: nothing is rendered, played
// or simulated, and preferences are kept in memory for the run.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public enum KeyCode { Escape = 27 }

	public static class Time {
		public static float deltaTime { get { return Host.FrameTime; } }
	}

	public static class Input {
		// Set by the host.
		public static Vector3 mousePosition;

		public static bool GetKey (KeyCode key)
		{
			return Host.keys.Contains (key);
		}

		public static bool GetButtonDown (string buttonName)
		{
			return Host.buttons.Contains (buttonName);
		}
	}

	public static class Screen {
		// Set by the host.
		public static int width, height;
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, string> strings = new Dictionary<string, string> ();
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static string GetString (string key) { return strings.GetValueOrDefault (key, ""); }
		public static void SetString (string key, string value) { strings[key] = value; }
		public static int GetInt (string key) { return ints.GetValueOrDefault (key, 0); }
		public static void SetInt (string key, int value) { ints[key] = value; }
		public static void Save () { }
	}

	public static class Application {
		public static int loadedLevel { get { return Host.loaded; } }

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void LoadLevel (int index)
		{
			Host.pending = index;
		}

		public static void LoadLevel (string name)
		{
			Host.pending = Host.scenes.FindIndex (s => s.name == name);
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("OpenURL " + url);
		}

		public static void Quit ()
		{
			Console.WriteLine ("Quit");
			Host.quit = true;
		}
	}

	public static class Resources {
		public static Object Load (string path, Type systemTypeInstance)
		{
			return Host.prefabs.GetValueOrDefault (path);
		}
	}

	public static class Debug {
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public float drag;
	}

	/// <summary>
	/// A trigger sphere: the host reports two of them within the sum of their radii.
	/// </summary>
	public class Collider : Component {
		public float radius = 0.5f;
	}

	public class Animator : Component {
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value) { bools[name] = value; }
		public bool GetBool (string name) { return bools.GetValueOrDefault (name); }

		internal override Component Copy ()
		{
			var copy = (Animator)base.Copy ();
			copy.bools = new Dictionary<string, bool> (bools);
			return copy;
		}
	}

	public class AudioSource : Component {
		public bool mute;

		public void Play () { }
	}

	public class SpriteRenderer : Component {
		public Color color;
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage (AttributeTargets.Class)]
	public class RequireComponent : Attribute {
		public RequireComponent (Type requiredComponent) { }
	}

	/// <summary>
	/// The Android interstitial plug-in: "playintads" loads an interstitial, "isInterstitialLoaded"
	/// says whether one is loaded and "displayInterstitial" shows it.
	/// </summary>
	public class AndroidJavaObject {
		bool loaded;

		public AndroidJavaObject (string className, params object[] args) { }

		public void Call (string methodName, params object[] args)
		{
			if (methodName == "playintads")
				loaded = true;
			else if (methodName == "displayInterstitial" && loaded)
				Console.WriteLine ("AdMob interstitial displayed");
		}

		public T Call<T> (string methodName, params object[] args)
		{
			return methodName == "isInterstitialLoaded" ? (T)(object)loaded : default (T);
		}
	}
}

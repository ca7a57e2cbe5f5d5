// Stand-ins for the plug-ins the game uses, not the real ones: Unity's UI Text and Ads, the Heyzap
// ad SDK, NGUI's UILabel and the RCC car controller. No ad is fetched or shown: showing one prints
// that it is shown, and the car controller does not drive the car.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.UI {
	public class Text : MonoBehaviour {
		public string text;
		public Color color;
	}
}

namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static void Initialize (string gameId) { }
	}
}

public static class HeyzapAds {
	public const int FLAG_NO_OPTIONS = 0;

	public static void start (string publisherId, int options) { }
}

/// <summary>
/// An ad format: a fetched tag stays available, and each show prints that the ad is shown.
/// </summary>
public class HZAd<T> {
	static readonly HashSet<string> fetched = new HashSet<string> ();

	public static void fetch (string tag) { fetched.Add (tag); }
	public static bool isAvailable (string tag) { return fetched.Contains (tag); }
	public static void show (string tag) { Console.WriteLine (typeof (T).Name + " shown: " + tag); }
}

public class HZVideoAd : HZAd<HZVideoAd> { }

public class HZInterstitialAd : HZAd<HZInterstitialAd> { }

public class UILabel : MonoBehaviour { }

public class RCCCarControllerV2 : MonoBehaviour {
	public bool useAccelerometerForSteer;
	public bool steeringWheelControl;
}

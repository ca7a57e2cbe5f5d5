/*
 * Drives the menu through Play's text commands (wait, click, key, mouse) and checks which objects
 * can be found, saved preferences, labels and how often a line was printed. Each test starts fresh
 * from Play's constructor, so a leading wait of 1.1 seconds moves past the one-second splash into
 * the menu.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play {
	[Fact]
	public void PanelsOpenAndClose ()
	{
		Run ("wait 1.1", "click PlayFerari", "wait 0.1");
		Assert.True (Shown ("LevelS"));
		Assert.False (Shown ("Menu"));
		Run ("click Back", "click Settings", "wait 0.1");
		Assert.True (Shown ("Setting"));
		Run ("click Back", "wait 0.1");
		Assert.True (Shown ("Menu"));
		Assert.False (Shown ("Setting"));

		// Ad prints are counted against this baseline, since some may already have happened.
		int ads = Printed ("HZVideoAd shown");
		// Two Escape presses open the Escape panel in place of the menu and print the ad line once
		// more.
		Run ("key Escape", "wait 0.02", "key Escape", "wait 0.02");
		Assert.True (Shown ("Escape"));
		Assert.False (Shown ("Menu"));
		Assert.Equal (ads + 1, Printed ("HZVideoAd shown"));
		Run ("click No", "wait 0.1");
		Assert.True (Shown ("Menu"));
		// Escape from the menu again prints the ad line a second time; only Yes sets Host.quit.
		Run ("key Escape", "wait 0.02");
		Assert.Equal (ads + 2, Printed ("HZVideoAd shown"));
		Assert.False (Host.quit);
		Run ("click Yes");
		Assert.True (Host.quit);
	}

	[Fact]
	public void SoundAndMusicSwitchesFlipTheSavedChoice ()
	{
		// The two choices are seeded opposite, so one click on each switch flips both.
		PlayerPrefs.SetString ("SoundOn", "True");
		PlayerPrefs.SetString ("MusicOn", "False");
		Run ("wait 1.1", "click SoundOnOff", "click MusicOnOff", "wait 0.02");
		var manager = Object.FindObjectOfType<MenuManager> ();
		Assert.Equal ("False", PlayerPrefs.GetString ("SoundOn"));
		Assert.Equal ("True", PlayerPrefs.GetString ("MusicOn"));
		Assert.Equal ("Sound Off", manager.SoundsLabel.text);
		Assert.Equal (Color.red, manager.SoundsLabel.color);
		Assert.Equal ("Music On", manager.MusicLabel.text);
		Assert.Equal (Color.green, manager.MusicLabel.color);
		// Music on leaves the AudioSource unmuted, and the second music click mutes it.
		Assert.False (manager.GetComponent<AudioSource> ().mute);
		Run ("click MusicOnOff", "wait 0.02");
		Assert.Equal ("Music Off", manager.MusicLabel.text);
		Assert.True (manager.GetComponent<AudioSource> ().mute);
	}

	// Start keeps a saved "False" and makes anything else "True".
	[Fact]
	public void MenuKeepsOnlyASavedFalse ()
	{
		PlayerPrefs.SetString ("SoundOn", "False");
		PlayerPrefs.SetString ("MusicOn", "off");
		Run ("wait 1.1");
		Assert.Equal ("False", PlayerPrefs.GetString ("SoundOn"));
		Assert.Equal ("True", PlayerPrefs.GetString ("MusicOn"));
	}

	[Fact]
	public void LevelSelectShowsUnlockedLevels ()
	{
		// Odd levels are saved as 1 and even ones as 2; L3 = 1 shows L3 and hides Lock3, while L4
		// = 2 shows Lock4 and hides L4.
		for (int i = 2; i <= 15; i++)
			PlayerPrefs.SetInt ("L" + i, i % 2 == 1 ? 1 : 2);
		Run ("wait 1.1", "click PlayBus", "wait 0.1");
		for (int i = 2; i <= 15; i++) {
			Assert.Equal (i % 2 == 1, Shown ("L" + i));
			Assert.Equal (i % 2 == 0, Shown ("Lock" + i));
		}
		// Stop1 to Stop7 read L2 to L8, SStop1 to SStop5 read L9 to L13.
		for (int i = 2; i <= 13; i++) {
			// For example, i = 8 reads Stop7 and i = 9 reads SStop1; odd levels turn green and
			// even ones red.
			var stop = Obj (i <= 8 ? "Stop" + (i - 1) : "SStop" + (i - 8));
			Assert.Equal (i % 2 == 1 ? Color.green : Color.red, stop.GetComponent<SpriteRenderer> ().color);
		}
	}

	[Fact]
	public void StoreAndRateUsOpenTheStore ()
	{
		// The store button in the menu and the rate button inside a level print the same line.
		const string store = "OpenURL https://play.google.com/store/apps/developer?id=ZalvaTro";
		Run ("wait 1.1", "click Store");
		Assert.Equal (1, Printed (store));
		// Level restarts the game and enters level One with the Bus.
		Level ("Bus", "One");
		Run ("click RateUs");
		Assert.Equal (2, Printed (store));
	}

	[Fact]
	public void MenuTiltsTowardTheMouse ()
	{
		// The pointer at (400, 240) leaves the menu facing +z, and at (800, 240) it turns 5
		// degrees about y with no x tilt.
		Run ("mouse 400 240", "wait 2");
		var menu = Obj ("Menu").transform;
		Assert.Equal (0f, Vector3.Distance (new Vector3 (0f, 0f, 1f), menu.forward), 3);
		Run ("mouse 800 240", "wait 3");
		Assert.Equal (5f, menu.eulerAngles.y, 0.01f);
		Assert.Equal (0f, menu.eulerAngles.x, 0.01f);
	}

	[Fact]
	public void SliderShowsAPercentage ()
	{
		// 0.456 becomes 45.6 percent and shows rounded to 46%.
		Run ("wait 1.1", "click UpdateLabel 0.456");
		Assert.Equal ("46%", Obj ("Volume").GetComponent<Text> ().text);
	}

	[Fact]
	public void InterstitialIsDisplayedOnce ()
	{
		// The interstitial line is printed once, and a further second adds no second print.
		Run ("wait 1.1");
		Assert.Equal (1, Printed ("AdMob interstitial displayed"));
		Run ("wait 1");
		Assert.Equal (1, Printed ("AdMob interstitial displayed"));
	}
}

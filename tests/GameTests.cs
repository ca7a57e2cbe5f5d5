/*
 * Plays the game end to end. Each test picks a vehicle button and a level through Level, then
 * drives frames with lines in Program.Command's syntax. It checks which objects are shown,
 * passenger counts, PlayerPrefs, MenuManager.LevelNo and how often an ad line was printed.
 * PlayerPrefs and the ad stubs keep static state, so a value set by one test stays for the rest of
 * the run.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : Play {
	static readonly string[] Vehicles = { "Sedan", "SedanCam", "Ferrari", "FerrariCam", "BUS", "BusCam", "Saloon", "SaloonCam" };

	[Fact]
	public void LevelStartsWithTheChosenVehicleAndItsPassengers ()
	{
		// Levels One, Eight and Twelve have 3, 13 and 20 passengers. The i-th civilian found
		// stands exactly on Point i+1, so level Twelve fills all 20 points. The Ferari button
		// picks the Ferrari object.
		foreach (var (button, level, car, cam, count) in new[] {
			("Sedan", "One", "Sedan", "SedanCam", 3), ("Ferari", "Eight", "Ferrari", "FerrariCam", 13),
			("Saloon", "Twelve", "Saloon", "SaloonCam", 20) }) {
			Level (button, level);
			// Where keeps the array's order, so this requires that exactly the chosen car and its
			// own camera are shown.
			Assert.Equal (new[] { car, cam }, Vehicles.Where (Shown));
			var passengers = GameObject.FindGameObjectsWithTag ("Civilian");
			Assert.Equal (count, passengers.Length);
			for (int i = 0; i < count; i++)
				Assert.Equal (0f, Vector3.Distance (GameObject.Find ("Point" + (i + 1)).transform.position, passengers[i].transform.position));
		}
	}

	[Fact]
	public void PassengersBoardAndTheLevelCompletes ()
	{
		// Reset first, because PlayerPrefs is kept in memory for the whole run and shared by all
		// tests.
		PlayerPrefs.SetInt ("L2", 0);
		Level ("Bus", "One");
		// At z 50 the bus is beside the first stop, Point1 to Point3 at z 50 to 54. All three
		// passengers have gone aboard after five seconds, but none after one.
		Run ("move BUS 0 0 50", "wait 1");
		Assert.Equal (3, GameObject.FindGameObjectsWithTag ("Civilian").Length);
		Assert.False (Shown ("LevelComplet"));
		Run ("wait 4");
		Assert.Empty (GameObject.FindGameObjectsWithTag ("Civilian"));
		Assert.True (Shown ("LevelComplet"));
		Assert.False (Shown ("GamePlay"));
		// Completing the level prints one interstitial ad and unlocks level 2.
		Assert.Equal (1, Printed ("HZInterstitialAd shown"));
		Assert.Equal (1, PlayerPrefs.GetInt ("L2"));
	}

	// Within 10 units they walk while the car stands; moving forward stops them; 10 to 20 units
	// away they only turn to the seat.
	[Fact]
	public void PassengersWaitForTheCarToStopNearby ()
	{
		Level ("Bus", "One");
		var first = GameObject.FindGameObjectsWithTag ("Civilian")[0];
		// At z 35 the bus is between 10 and 20 units from Point1, so the first passenger stays put
		// and turns. The seat is at (2, 0, 35), so the direction from (5, 0, 50) is (-3, 0, -15).
		// atan2(-3, -15) is -168.69 degrees, which reads back as 191.31.
		Run ("move BUS 0 0 35", "wait 1");
		Assert.Equal (0f, Vector3.Distance (new Vector3 (5f, 0f, 50f), first.transform.position));
		Assert.Equal (191.31f, first.transform.eulerAngles.y, 0.01f);
		Run ("move BUS 0 0 50", "wait 0.5");
		Assert.True (first.GetComponent<Animator> ().GetBool ("walk"));
		// "speed BUS 1" sets velocity (0, 0, 1), forward for an unturned bus. One frame later the
		// passenger has stopped, and it stays where it stopped.
		Run ("speed BUS 1", "wait 0.02");
		var stopped = first.transform.position;
		Run ("wait 0.5");
		Assert.False (first.GetComponent<Animator> ().GetBool ("walk"));
		Assert.Equal (0f, Vector3.Distance (stopped, first.transform.position));
	}

	[Fact]
	public void PauseAndResume ()
	{
		Level ("Bus", "One");
		// Each pause shows one video ad, so two pauses give two.
		Run ("click Pause", "wait 0.1");
		Assert.False (Shown ("BUS"));
		Assert.False (Shown ("GamePlay"));
		Assert.True (Shown ("Pause"));
		Assert.Equal (1, Printed ("HZVideoAd shown"));
		Run ("click Resume", "wait 0.1");
		Assert.True (Shown ("BUS"));
		Assert.True (Shown ("GamePlay"));
		Assert.False (Shown ("Pause"));
		Run ("click Pause", "wait 0.1", "click Resume", "wait 0.1");
		Assert.Equal (2, Printed ("HZVideoAd shown"));
		// SettingDone toggles the Setting panel over play without hiding GamePlay.
		Run ("click SettingDone", "wait 0.1");
		Assert.True (Shown ("Setting"));
		Assert.True (Shown ("GamePlay"));
		Run ("click SettingDone", "wait 0.1");
		Assert.False (Shown ("Setting"));
	}

	// The game's music follows the saved switch in play and is muted on the end screens.
	[Fact]
	public void MusicFollowsTheSwitchOnlyInPlay ()
	{
		PlayerPrefs.SetString ("MusicOn", "True");
		Level ("Bus", "One");
		var music = Obj ("GameMaster").GetComponent<AudioSource> ();
		Assert.False (music.mute);
		// x 65 is a tilt that ends the game, as the next test shows. On that screen the music is
		// muted even with MusicOn set to True.
		Run ("turn BUS 65 0 0", "wait 0.1");
		Assert.True (music.mute);
		PlayerPrefs.SetString ("MusicOn", "False");
		Run ("click Restart", "wait 0.1");
		Assert.True (Obj ("GameMaster").GetComponent<AudioSource> ().mute);
	}

	[Fact]
	public void TiltOrWaterEndsTheGame ()
	{
		Level ("Bus", "One");
		// A tilt of x 75 leaves the game running, while x 65, z 70 and x 302 end it. Each Restart
		// clears isGamOver.
		Run ("turn BUS 75 0 0", "wait 0.1");
		Assert.True (Shown ("GamePlay"));
		Assert.False (Shown ("GameOver"));
		foreach (var tilt in new[] { "65 0 0", "0 0 70", "302 0 0" }) {
			Run ("turn BUS " + tilt, "wait 0.1");
			Assert.True (Shown ("GameOver"));
			Assert.False (Shown ("BUS"));
			Run ("click Restart", "wait 0.1");
			Assert.False (Object.FindObjectOfType<GameMaster> ().isGamOver);
			Assert.True (Shown ("GamePlay"));
		}
		// Puts the bus on the water's centre, well inside the 12-unit reach. The four
		// interstitials come from the three tilts and the water.
		Run ("move BUS 40 0 0", "wait 0.1");
		Assert.True (Shown ("GameOver"));
		Assert.Equal (4, Printed ("HZInterstitialAd shown"));
		Run ("click Menu", "wait 0.1");
		// Menu goes back to build index 0, the splash scene.
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void NextLevelLoadsTheFollowingLevel ()
	{
		Level ("Bus", "One");
		Run ("click NextLevel", "wait 0.1");
		// From level One, the next level loads with 5 passengers. From Twelve, LevelNo stays 12
		// and the same GameMaster remains, so the scene is not reloaded.
		Assert.Equal (2, MenuManager.LevelNo);
		Assert.Equal (5, GameObject.FindGameObjectsWithTag ("Civilian").Length);
		Level ("Bus", "Twelve");
		var game = Object.FindObjectOfType<GameMaster> ();
		Run ("click NextLevel", "wait 0.1");
		Assert.Equal (12, MenuManager.LevelNo);
		Assert.Same (game, Object.FindObjectOfType<GameMaster> ());
	}

	[Fact]
	public void SteeringModesSetTheCarController ()
	{
		Level ("Bus", "One");
		var car = GameObject.Find ("BUS").GetComponent<RCCCarControllerV2> ();
		// Each click runs with no frame in between. The three modes set the two controller flags
		// to (false, true), (true, false) and (false, false).
		Run ("click SteeringFunc");
		Assert.False (car.useAccelerometerForSteer);
		Assert.True (car.steeringWheelControl);
		Run ("click AcceleFunc");
		Assert.True (car.useAccelerometerForSteer);
		Assert.False (car.steeringWheelControl);
		Run ("click MobielInputFunc");
		Assert.False (car.useAccelerometerForSteer);
		Assert.False (car.steeringWheelControl);
	}

	[Fact]
	public void CameraEasesToItsAnchor ()
	{
		Level ("Bus", "One");
		var cam = GameObject.Find ("BusCam").transform;
		// "wait 0.02" is one frame, so right after the bus jumps 20 units the camera is still 10
		// to 19 units from Cam. A second later it has caught up.
		Run ("wait 1", "move BUS 0 0 20", "wait 0.02");
		float gap = Vector3.Distance (GameObject.Find ("Cam").transform.position, cam.position);
		Assert.InRange (gap, 10f, 19f);
		Run ("wait 1");
		Assert.Equal (0f, Vector3.Distance (GameObject.Find ("Cam").transform.position, cam.position), 0.01f);
		// Fire3 is pressed for one frame only, and each press switches the anchor between Look and
		// Cam.
		Run ("button Fire3", "wait 1");
		Assert.Equal (0f, Vector3.Distance (GameObject.Find ("Look").transform.position, cam.position), 0.01f);
		Run ("button Fire3", "wait 1");
		Assert.Equal (0f, Vector3.Distance (GameObject.Find ("Cam").transform.position, cam.position), 0.01f);

		// With no Look in the scene, aiming keeps the camera on Cam.
		Host.Start (("no Look", () => {
			new GameObject ("Cam");
			new GameObject ("Quad");
			cam = new GameObject ("Camera").transform;
			cam.position = new Vector3 (0f, 10f, -20f);
			cam.gameObject.AddComponent<CameraFollow> ();
		}));
		// Host.Start replaced the scene list with this single scene and reset the frame count. The
		// camera eases from (0, 10, -20) and ends on Cam at the origin even though Fire3 was
		// pressed.
		Run ("button Fire3", "wait 1");
		Assert.Equal (0f, Vector3.Distance (new Vector3 (0f, 0f, 0f), cam.position), 0.01f);
	}
}

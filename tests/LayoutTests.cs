/*
 * Builds small scenes by hand through Host.Start, each a named layout with a setup callback, then
 * advances time with Host.Run and asserts on positions, animator flags and static fields of the
 * game's scripts. The first test rings a civilian with tagged stops and watches it walk to one;
 * the second moves a tagged collider on and off a zone that carries three trigger scripts.
 */
using System;
using UnityEngine;
using Xunit;

// Scripts that no scene of the game holds, each in a small layout of its own.
public class LayoutTests {
	[Fact]
	public void CivilianWalksToTheBusStopOfLevelEight ()
	{
		GameObject civilian = null, limo = null, last = null;
		// Eight stops round the civilian, BusStop1 on +x.
		Host.Start (("layout", () => {
			for (int i = 0; i < 8; i++) {
				last = new GameObject ("BusStop" + (i + 1)) { tag = "BusStop" };
				// Stops sit on a circle of radius 5 at 45 degree steps; i = 0 gives (5, 0, 0), and
				// i = 7 gives about (3.54, 0, 3.54) for BusStop8, which is kept in last.
				last.transform.position = new Vector3 (5f * MathF.Cos (i * MathF.PI / 4f), 0f, -5f * MathF.Sin (i * MathF.PI / 4f));
				last.AddComponent<Collider> ();
			}
			limo = new GameObject ("LimoCar");
			limo.AddComponent<Rigidbody> ().drag = 1f;
			civilian = new GameObject ("Civilian");
			civilian.AddComponent<civilianother> ();
			civilian.AddComponent<Animator> ();
			civilian.AddComponent<Collider> ();
		}));
		// Set before the first Host.Run, so the value is in place when the scripts first update.
		MenuManager.LevelNo = 8;
		Host.Run (0.5f);
		Assert.Equal (0f, Vector3.Distance (new Vector3 (0f, 0f, 0f), civilian.transform.position));
		Assert.Equal (90f, civilian.transform.eulerAngles.y, 0.1f);
		Assert.False (civilian.GetComponent<Animator> ().GetBool ("walk"));

		civilianother.moveToBusStop = true;
		Host.Run (0.5f);
		Assert.True (civilian.GetComponent<Animator> ().GetBool ("walk"));
		// Stop eight lies 5 units from the origin, so 3.5 left means 1.5 units covered in half a
		// second.
		Assert.Equal (3.5f, Vector3.Distance (last.transform.position, civilian.transform.position), 0.1f);
		Host.Run (2f);
		Assert.Equal (0f, limo.GetComponent<Rigidbody> ().drag);
		// Unity's bool conversion of an object is false once it is destroyed, so this checks the
		// civilian was removed.
		Assert.False (civilian);
	}

	[Fact]
	public void TriggerFlagsFollowTheirTag ()
	{
		GameObject visitor = null;
		Host.Start (("layout", () => {
			var zone = new GameObject ("Zone");
			zone.AddComponent<Collider> ();
			zone.AddComponent<TargetTriggered> ();
			zone.AddComponent<TrigerManager> ();
			zone.AddComponent<healthmanager> ();
			visitor = new GameObject ("Visitor");
			visitor.AddComponent<Collider> ();
			visitor.transform.position = new Vector3 (10f, 0f, 0f);
		}));
		// The flag is static and shared between tests, so it is cleared before the loop.
		healthmanager.GameOver = false;
		foreach (var tag in new[] { "Untagged", "Player", "Bridge", "Terrin" }) {
			visitor.tag = tag;
			// Each tag is tried on the zone and then off it, and only the flag tied to that tag
			// may be set.
			visitor.transform.position = new Vector3 (0.5f, 0f, 0f);
			Host.Run (0.1f);
			Assert.Equal (tag == "Player", TargetTriggered.CamStopTarget);
			Assert.Equal (tag == "Bridge", TrigerManager.TargetGot);
			// The game-over flag is not checked on leaving, and the final assert shows it stays
			// set after the "Terrin" pass.
			Assert.Equal (tag == "Terrin", healthmanager.GameOver);
			visitor.transform.position = new Vector3 (10f, 0f, 0f);
			Host.Run (0.1f);
			Assert.False (TargetTriggered.CamStopTarget);
			Assert.False (TrigerManager.TargetGot);
		}
		Assert.True (healthmanager.GameOver);
	}
}

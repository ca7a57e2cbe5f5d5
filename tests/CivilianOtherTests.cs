using System;
using UnityEngine;
using Xunit;

public class CivilianOtherTests {
	[Fact]
	public void CivilianWalksToTheBusStopOfLevelEight ()
	{
		GameObject civilian = null, limo = null, last = null;
		// No scene of the game holds these: eight stops round the civilian, BusStop1 on +x.
		Host.Start (("layout", () => {
			for (int i = 0; i < 8; i++) {
				last = new GameObject ("BusStop" + (i + 1)) { tag = "BusStop" };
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
		MenuManager.LevelNo = 8;
		Host.Run (0.5f);
		Assert.Equal (0f, Vector3.Distance (new Vector3 (0f, 0f, 0f), civilian.transform.position));
		Assert.Equal (90f, civilian.transform.eulerAngles.y, 0.1f);
		Assert.False (civilian.GetComponent<Animator> ().GetBool ("walk"));

		civilianother.moveToBusStop = true;
		Host.Run (0.5f);
		Assert.True (civilian.GetComponent<Animator> ().GetBool ("walk"));
		Assert.Equal (3.5f, Vector3.Distance (last.transform.position, civilian.transform.position), 0.1f);
		Host.Run (2f);
		Assert.Equal (0f, limo.GetComponent<Rigidbody> ().drag);
		Assert.False (civilian);
	}
}

/*
 * Moves the camera each LateUpdate toward one of two anchor transforms found by name at Start, and
 * the Fire3 button toggles which anchor it follows.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour {
	public float Smooth=10;
	public bool aim = false;
	public Transform StandartPos;
	public Transform LookAtPos;

	public Transform Crosshair;

	public Transform muzzle;
	public Vector3 CamposAngles;

	void Start ()
	{
		StandartPos= GameObject.Find("Cam").transform;
		Crosshair = GameObject.Find("Quad").transform;


		if (GameObject.Find("Look")) {
			LookAtPos = GameObject.Find("Look").transform;
		}
	}

	/// <summary>
	/// Running in LateUpdate places the camera after the Update movement of that frame.
	/// </summary>
	void LateUpdate() {
		if (Input.GetButtonDown("Fire3"))
			aim = !aim;
		// LookAtPos is only set when an object named "Look" exists; without it the camera keeps to
		// StandartPos.
		if (aim && LookAtPos) {
			// Lerp closes a fraction Time.deltaTime*Smooth of the gap each frame. At Smooth 10 and
			// 0.02 s that fraction is 20%, and any value above 1 clamps, so the camera snaps to
			// the anchor.
			transform.position = Vector3.Lerp(transform.position, LookAtPos.position, Time.deltaTime * Smooth);
			transform.forward = Vector3.Lerp(transform.forward, LookAtPos.forward, Time.deltaTime * Smooth);
		} else {
			transform.position = Vector3.Lerp(transform.position, StandartPos.position, Time.deltaTime * Smooth);
			transform.forward = Vector3.Lerp(transform.forward, StandartPos.forward, Time.deltaTime * Smooth);
		}
	}
}

/*
 * Keeps the static TargetGot flag true while this trigger overlaps a collider tagged "Bridge": it
 * is set on enter, cleared on exit and reset in Start.
 */
using UnityEngine;

public class TrigerManager : MonoBehaviour {
	public static bool TargetGot;
	
	void Start()
	{
		TargetGot = false;
	}
	void Update () 
	{
		
	}
	void OnTriggerEnter(Collider coll)
	{
		if (coll.gameObject.tag == "Bridge")
		{
			Debug.Log("TargetGot");
			TargetGot = true;
		}
		
	}

	void OnTriggerExit(Collider coll)
	{
		if (coll.gameObject.tag == "Bridge")
		{
			Debug.Log("TargetGot");
			TargetGot = false;
		}		
		
	}
}

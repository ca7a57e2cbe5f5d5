/*
 * Sets the static GameOver flag when this trigger touches a collider tagged "Terrin"; this class
 * never resets it.
 */
using UnityEngine;

public class healthmanager : MonoBehaviour {
	
	public static bool GameOver;
	void Start()
	{
		
	}
	void Update () 
	{
		
		
	}
	void OnTriggerEnter(Collider coll)
	{
		if (coll.gameObject.tag == "Terrin")
		{
			GameOver = true;
			Debug.Log("TerrinCollide");
		}
		
	}
}

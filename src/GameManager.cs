/*
 * An empty component whose Start and Update do nothing.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {



	void Start () {
	
	}
	

	void Update () {
	
	}
}

using UnityEngine;
using System.Collections;

/// <summary>
/// Splash screen that opens "menuScene" after one second.
/// </summary>
public class LoadingScene : MonoBehaviour {



	// Use this for initialization
	void Start () {
		StartCoroutine (LoadingSe ());
	}
		
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The scene must be listed in the build settings for LoadLevel to find it.
	/// </summary>
	IEnumerator LoadingSe () {
		yield return new WaitForSeconds (1f);
		Application.LoadLevel ("menuScene");
	}
}

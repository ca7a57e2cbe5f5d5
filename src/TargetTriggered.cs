using UnityEngine;

/// <summary>
/// Static flag set while an object tagged "Player" is inside this trigger.
/// </summary>
public class TargetTriggered : MonoBehaviour {

	/// <summary>
	/// Static, so every instance shares it and Start on any instance resets it to false.
	/// </summary>
	public static bool CamStopTarget;
	// Use this for initialization
	void Start () {
		CamStopTarget = false;	
	}
	
	// Update is called once per frame
	void Update () {

}



	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Player") {


			CamStopTarget = true;
				
			Debug.Log ("Enter");
		} 

	}

	void OnTriggerExit(Collider coll){

		if (coll.gameObject.tag == "Player") {
			CamStopTarget = false;
			Debug.Log ("Exit");

				}


	}


}

/*
 * Sets game over on the GameMaster component when this object tilts into set angle bands or
 * touches Water or InternalColliders.
 */
using UnityEngine;

public class GameOver : MonoBehaviour {
	public Vector3 temp;

	void Start () {
	
	}
	

	void Update () {
		// eulerAngles reads from 0 to 360, so a tilt of -57 degrees shows as 303 and falls in the
		// 300 to 305 band.
		if (transform.eulerAngles.x > 60 && transform.eulerAngles.x < 70) {
		
			GameObject.Find ("GameMaster").GetComponent<GameMaster> ().isGamOver = true;

		}

		if (transform.eulerAngles.x > 300 && transform.eulerAngles.x < 305) {

			GameObject.Find ("GameMaster").GetComponent<GameMaster> ().isGamOver = true;

		}


		if (transform.eulerAngles.z > 60 && transform.eulerAngles.z < 80) {

			GameObject.Find ("GameMaster").GetComponent<GameMaster> ().isGamOver = true;

		}

		if (transform.eulerAngles.z > 300 && transform.eulerAngles.z < 305) {

			GameObject.Find ("GameMaster").GetComponent<GameMaster> ().isGamOver = true;

		}


	}

	void OnTriggerEnter(Collider coll) {
		if (coll.gameObject.tag == "Water" || coll.gameObject.tag == "InternalColliders")
		{

				GameObject.Find ("GameMaster").GetComponent<GameMaster> ().isGamOver = true;

				}
	}
}

/*
 * Makes a passenger walk to the object tagged HaveSeat when the player car, found as an
 * RCCCarControllerV2, has stopped nearby, and removes the passenger on reaching that object. Start
 * caches the car, its Rigidbody and the seat, and Update picks a behaviour from the distance to
 * the seat and the car's forward speed.
 */
using UnityEngine;

public class CivilianAi : MonoBehaviour {
	public float distance;
	private Animator anim;
	public float PasSpeed;
	public GameObject HaveSeat;
	private Rigidbody playerRigid;
	public Transform playerCar;


	void Start() {

		// If no car exists, Start returns early and the other fields stay unset.
		if(!playerCar){

			if(FindObjectOfType<RCCCarControllerV2>())
				playerCar = FindObjectOfType<RCCCarControllerV2>().transform;
			else
				return;

		}

		playerRigid = playerCar.GetComponent<Rigidbody>();
		anim = GetComponent<Animator> ();
		PasSpeed = 0.03f;

		HaveSeat = GameObject.FindGameObjectWithTag ("HaveSeat");

	}

	void Update() {
	
		distance = Vector3.Distance (HaveSeat.transform.position, transform.position);

		if (playerRigid != playerCar.GetComponent<Rigidbody>())
			playerRigid = playerCar.GetComponent<Rigidbody>();			

		if(!playerCar || !playerRigid)
			return;		

		// This is the forward speed along the car's local z, scaled by 3. A reversing car gives a
		// negative value, which the checks below treat as stopped.
		float carvel = playerRigid.transform.InverseTransformDirection(playerRigid.velocity).z * 3f;

		if (distance < 20 && distance > 10) {
			Vector3 targetDir = HaveSeat.transform.position - transform.position;
			Quaternion lookRotation = Quaternion.LookRotation (targetDir);
			transform.rotation = lookRotation;

			anim.SetBool ("Stop", true);
			transform.position = Vector3.MoveTowards (transform.position, HaveSeat.transform.position, 0);
		}

		// Speeds between 0.01 and 1.01 match neither close-range branch, so the animator keeps its
		// last walk value.
		if (distance < 10 && carvel <0.01) {
			Vector3 targetDir = HaveSeat.transform.position - transform.position;
			Quaternion lookRotation = Quaternion.LookRotation (targetDir);
			transform.rotation = lookRotation;
			anim.SetBool ("walk", true);
			// PasSpeed is a step per frame, so walking speed follows the frame rate.
			transform.position = Vector3.MoveTowards (transform.position, HaveSeat.transform.position, PasSpeed);

		}

	    	if (distance < 10 && carvel > 1.01) {
			Vector3 targetDir = HaveSeat.transform.position - transform.position;
			Quaternion lookRotation = Quaternion.LookRotation (targetDir);
			transform.rotation = lookRotation;

			anim.SetBool ("walk", false);
			transform.position = Vector3.MoveTowards (transform.position, HaveSeat.transform.position, 0);
		}



	}

	void OnTriggerEnter (Collider other) {
		
		if (other.gameObject.tag == "HaveSeat") {
			Destroy (this.gameObject, 0.2f);
		}
			
	
	}




}

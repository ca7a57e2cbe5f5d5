/*
 * Walks a civilian to the bus stop of the current level once a shared flag is raised, and removes
 * it on reaching a stop. Start resets the static moveToBusStop and finds eight BusStop objects by
 * name. Update reads MenuManager.LevelNo to pick the target. The trigger handler clears the drag
 * on the object named LimoCar before destroying the civilian.
 */
using UnityEngine;

public class civilianother : MonoBehaviour {


	/// <summary>
	/// Being static, this one value is shared by every civilianother in the scene, and the Start of
	/// each instance sets it back to false.
	/// </summary>
	public static bool moveToBusStop;

	private Animator anim;
	public float speed;

	public GameObject[] BusStops;

	void Start () {

		moveToBusStop = false;


		// "BusStop1" to "BusStop8" are looked up, so the array holds indices 0 to 7.
		BusStops = new GameObject[8];

		for(var i=0;i<8;i++)
		{
			BusStops[i]=GameObject.Find("BusStop"+(i+1));
		}


		anim = GetComponent<Animator> ();

		// This is the step in world units per frame passed to MoveTowards, so the ground covered
		// per second grows with the frame rate. It overwrites any Inspector value.
		speed = 0.05f;

	}
	

	void Update () {

		// Level n targets BusStops[n-1], so level 3 walks to BusStop3. A LevelNo outside 1 to 8
		// matches no branch, and the civilian stays still with its last animation.
		if (moveToBusStop) {

			if(MenuManager.LevelNo == 1 ){
				Vector3 targetDir = BusStops[0].transform.position - transform.position;
				// LookRotation turns the civilian to face the stop each frame, then MoveTowards
				// steps at most speed and never overshoots.
				Quaternion lookRotation = Quaternion.LookRotation (targetDir);
				transform.rotation = lookRotation;
				anim.SetBool ("walk", true);
				transform.position = Vector3.MoveTowards (transform.position, BusStops[0].transform.position, speed);


			}


			else if(MenuManager.LevelNo == 2 ){
				Vector3 targetDir = BusStops[1].transform.position - transform.position;
				Quaternion lookRotation = Quaternion.LookRotation (targetDir);
				transform.rotation = lookRotation;
				anim.SetBool ("walk", true);
				transform.position = Vector3.MoveTowards (transform.position, BusStops[1].transform.position, speed);
			}


			else if(MenuManager.LevelNo == 3 ){
				Vector3 targetDir = BusStops[2].transform.position - transform.position;
				Quaternion lookRotation = Quaternion.LookRotation (targetDir);
				transform.rotation = lookRotation;
				anim.SetBool ("walk", true);
				transform.position = Vector3.MoveTowards (transform.position, BusStops[2].transform.position, speed);
			}




			else if(MenuManager.LevelNo == 4 ){
				Vector3 targetDir = BusStops[3].transform.position - transform.position;
				Quaternion lookRotation = Quaternion.LookRotation (targetDir);
				transform.rotation = lookRotation;
				anim.SetBool ("walk", true);
				transform.position = Vector3.MoveTowards (transform.position, BusStops[3].transform.position, speed);
			}



			else if(MenuManager.LevelNo == 5 ){
				Vector3 targetDir = BusStops[4].transform.position - transform.position;
				Quaternion lookRotation = Quaternion.LookRotation (targetDir);
				transform.rotation = lookRotation;
				anim.SetBool ("walk", true);
				transform.position = Vector3.MoveTowards (transform.position, BusStops[4].transform.position, speed);
			}



			else if(MenuManager.LevelNo == 6 ){
				Vector3 targetDir = BusStops[5].transform.position - transform.position;
				Quaternion lookRotation = Quaternion.LookRotation (targetDir);
				transform.rotation = lookRotation;
				anim.SetBool ("walk", true);
				transform.position = Vector3.MoveTowards (transform.position, BusStops[5].transform.position, speed);
			}



			else if(MenuManager.LevelNo == 7 ){
				Vector3 targetDir = BusStops[6].transform.position - transform.position;
				Quaternion lookRotation = Quaternion.LookRotation (targetDir);
				transform.rotation = lookRotation;
				anim.SetBool ("walk", true);
				transform.position = Vector3.MoveTowards (transform.position, BusStops[6].transform.position, speed);
			}



			else if(MenuManager.LevelNo == 8 ){
				// Index 7 holds "BusStop8".
				Vector3 targetDir = BusStops[7].transform.position - transform.position;
				Quaternion lookRotation = Quaternion.LookRotation (targetDir);
				transform.rotation = lookRotation;
				anim.SetBool ("walk", true);
				transform.position = Vector3.MoveTowards (transform.position, BusStops[7].transform.position, speed);
			}


		}


		else if (!moveToBusStop) {
			Vector3 targetDir = BusStops[0].transform.position - transform.position;
			Quaternion lookRotation = Quaternion.LookRotation (targetDir);
			transform.rotation = lookRotation;
			anim.SetBool ("walk", false);
			transform.position = Vector3.MoveTowards (transform.position, BusStops[0].transform.position, 0);
		}
	
	}


	void OnTriggerEnter (Collider other) {

		// Any trigger tagged BusStop counts, not only the target of the current level.
		if (other.gameObject.tag == "BusStop") {

			// Zero drag lets the LimoCar Rigidbody move with no linear damping from this point on.
			GameObject.Find ("LimoCar").GetComponent<Rigidbody>().drag=0;

		

			Destroy (this.gameObject, 0.2f);

		}


	}
}

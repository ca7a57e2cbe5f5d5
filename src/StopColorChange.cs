/*
 * Colours the stop markers on a map by level progress saved in PlayerPrefs. Start collects seven
 * Stop objects and five SStop objects by name. Every Update then sets each marker's SpriteRenderer
 * to green when its key is 1 and to red otherwise.
 */
using UnityEngine;

public class StopColorChange : MonoBehaviour {

	public Color green;
	public Color red;
	public Color blue;

	public GameObject[] Stops;
	public GameObject[] MountStops;



	// Use this for initialization
	void Start () {

		// Objects Stop1 to Stop7 must all exist, since Update reads a SpriteRenderer from every
		// slot.
		Stops = new GameObject[7];

		for(var i=0;i<7;i++)
		{
			Stops[i]=GameObject.Find("Stop"+ (i+1));
		}

		MountStops = new GameObject[5];

		// Expects "SStop1" to "SStop5".
		for(var j=0;j<5;j++)
		{
			MountStops[j]=GameObject.Find("SStop"+(j+1));
		}


	}
	
	// Update is called once per frame
	void Update () {

	

		// Keys are offset by two from the array, so Stops[0] reads L2 and Stops[6] reads L8.
		// GetInt gives 0 for a key that was never saved, so unreached stops show red.
		if (PlayerPrefs.GetInt("L2")==1 ) {
			// The colours are rewritten every frame, so a key saved during play shows on the next
			// frame.
			Stops[0].GetComponent<SpriteRenderer>().color = green;
		} 
		else {
			Stops[0].GetComponent<SpriteRenderer>().color = red;
		}

		if (PlayerPrefs.GetInt("L3")==1 ) {
			Stops[1].GetComponent<SpriteRenderer>().color = green;
		} 
		else {
			Stops[1].GetComponent<SpriteRenderer>().color = red;
		}

		if (PlayerPrefs.GetInt("L4")==1 ) {
			Stops[2].GetComponent<SpriteRenderer>().color = green;
		} 
		else {
			Stops[2].GetComponent<SpriteRenderer>().color = red;
		}

		if (PlayerPrefs.GetInt("L5")==1 ) {
			Stops[3].GetComponent<SpriteRenderer>().color = green;
		} 
		else {
			Stops[3].GetComponent<SpriteRenderer>().color = red;
		}

		if (PlayerPrefs.GetInt("L6")==1 ) {
			Stops[4].GetComponent<SpriteRenderer>().color = green;
		} 
		else {
			Stops[4].GetComponent<SpriteRenderer>().color = red;
		}

		if (PlayerPrefs.GetInt("L7")==1 ) {
			Stops[5].GetComponent<SpriteRenderer>().color = green;
		} 
		else {
			Stops[5].GetComponent<SpriteRenderer>().color = red;
		}

		if (PlayerPrefs.GetInt("L8")==1 ) {
			Stops[6].GetComponent<SpriteRenderer>().color = green;
		} 
		else {
			Stops[6].GetComponent<SpriteRenderer>().color = red;
		}


	


		// Mountain stops continue the key sequence: MountStops[0] reads L9 through MountStops[4]
		// at L13.
		if (PlayerPrefs.GetInt ("L9") == 1) {
			MountStops[0].GetComponent<SpriteRenderer>().color = green;
		} 
		else {
			MountStops[0].GetComponent<SpriteRenderer>().color = red;
		}

		if (PlayerPrefs.GetInt("L10")==1 ) {
			MountStops[1].GetComponent<SpriteRenderer>().color = green;
		} 
		else {
			MountStops[1].GetComponent<SpriteRenderer>().color = red;
		}

		if (PlayerPrefs.GetInt("L11")==1 ) {
			MountStops[2].GetComponent<SpriteRenderer>().color = green;
		} 
		else {
			MountStops[2].GetComponent<SpriteRenderer>().color = red;
		}

		if (PlayerPrefs.GetInt("L12")==1 ) {
			MountStops[3].GetComponent<SpriteRenderer>().color = green;
		} 
		else {
			MountStops[3].GetComponent<SpriteRenderer>().color = red;
		}

		// Any value other than 1, such as 2, also gives red.
		if (PlayerPrefs.GetInt("L13")==1 ) {
			MountStops[4].GetComponent<SpriteRenderer>().color = green;
		} 
		else {
			MountStops[4].GetComponent<SpriteRenderer>().color = red;
		}


	}
}

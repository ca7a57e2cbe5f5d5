/*
 * Runs one driving level: it enables the vehicle and camera picked in the menu, spawns civilians
 * at numbered points, and switches UI panels each frame from a set of state flags. Start must run
 * first, because it finds the panel objects that Update toggles. UI buttons call the public
 * methods, which only flip flags or reload scenes, and Update turns those flags into panel
 * visibility, muting and ads. Progress is shared through the static MenuManager.VanNo and
 * MenuManager.LevelNo, and through PlayerPrefs keys that unlock the following level.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameMaster : MonoBehaviour
{
		//Car point and the passengers

		public GameObject[] Point;
		public GameObject Civilian;

		/// <summary>
		/// Set from MenuManager.LevelNo in Start; for a level outside 1 to 12 it keeps its
		/// Inspector value, and it must not exceed 20 or indexing Point fails.
		/// </summary>
		public int TotalPassengers;
		public int index = 1;
		/// <summary>
		/// Counts down only while the normal play state is active, so it stops while paused, in
		/// settings or after the level ends.
		/// </summary>
		public float TotlalTime;




		//GAME PLAY


		public bool isPaused, iSEscaped, isGamOver, isComplet, isSetting;
		/// <summary>
		/// Update picks panels from exact combinations of these flags; if two of isPaused,
		/// isGamOver and isComplet are true together, no branch matches and the panels stay as they
		/// were.
		/// </summary>
		public GameObject CFPP, PlayGame, PauseGame, GamOver, Complet, Setting;




		//Game Play

		public GameObject Player;
		public float health;







		//Game Script

		GameObject[] passengersLeft;



		public UILabel dinoLabel;


		/// <summary>
		/// Every vehicle and camera is switched off first, so only the one matching VanNo is
		/// active.
		/// </summary>
		void Start ()
		{

				Ferari.gameObject.SetActive (false);
				Sedan.gameObject.SetActive (false);
				ferariCam.gameObject.SetActive (false);
				SedanCam.gameObject.SetActive (false);
				Bus.gameObject.SetActive (false);
				BusCam.gameObject.SetActive (false);
				Saloon.gameObject.SetActive (false);
				SaloonCam.gameObject.SetActive (false);
		
				if (MenuManager.VanNo == 1) {
						Sedan.gameObject.SetActive (true);
						SedanCam.gameObject.SetActive (true);
						// Enabling comes before GameObject.Find because Find skips inactive
						// objects; for a VanNo outside 1 to 4, Player keeps its Inspector value.
						Player = GameObject.Find ("Sedan");
				}
		
				if (MenuManager.VanNo == 2) {
						Ferari.gameObject.SetActive (true);
						ferariCam.gameObject.SetActive (true);
						Player = GameObject.Find ("Ferrari");
				}
		
				if (MenuManager.VanNo == 3) {
						Bus.gameObject.SetActive (true);
						BusCam.gameObject.SetActive (true);
						Player = GameObject.Find ("BUS");
				}
		
				if (MenuManager.VanNo == 4) {
						Saloon.gameObject.SetActive (true);
						SaloonCam.gameObject.SetActive (true);
						Player = GameObject.Find ("Saloon");
				}
		
				GetComponent<AudioSource> ().Play ();
				
				

				

				


				// 1 allows one ad to show; showing an ad sets it to 2 until Resume or a scene
				// reload resets it.
				togle = 1;



				// These panels are found by name, so they must be active when the scene starts or
				// Find returns null and Update throws on them.
				PlayGame = GameObject.Find ("GamePlay");


				PauseGame = GameObject.Find ("Pause");

				GamOver = GameObject.Find ("GameOver");

				Complet = GameObject.Find ("LevelComplet");
				Setting = GameObject.Find ("Setting");

				CFPP = GameObject.Find ("RCCCanvas");

		//the Game Controll Panals

		//Just making sure that all are false


		isPaused = false;
				// Restart and NextLevel reload the scene, which runs this reset again.
				isGamOver = false;		
				isComplet = false;
				Remianed = false;
				isSetting = false;




				//Passengers


				Civilian = (GameObject)Resources.Load ("Civilian", typeof(GameObject));


				// Always 20 slots, whatever the level; unused points are found but not used.
				Point = new GameObject[20];
		for( int i = 0; i < 20; i++)
		{	
			Point[i] = GameObject.Find("Point" + (i + 1));
		}

		// Maps the level to a civilian count, for example level 3 gives 6 and level 12 gives 20,
		// the most the point array holds.
		if (MenuManager.LevelNo == 1) {
			TotalPassengers = 3;
			Debug.Log("LEvelone");
		}
		
		
		if (MenuManager.LevelNo == 2) {
			TotalPassengers = 5;			
			Debug.Log("Ltwo");
		}
		
		
		if (MenuManager.LevelNo == 3) {
			TotalPassengers = 6;			
			Debug.Log("LEvelThree");
		}
		
		
		if(MenuManager.LevelNo == 4)

		{
			TotalPassengers= 7;			
			Debug.Log("LEveFour");
		}


		if(MenuManager.LevelNo == 5)
		
		{
			TotalPassengers=8;			
			Debug.Log("LEveFive");
		}
		
		
		if(MenuManager.LevelNo == 6)
		
		{
			TotalPassengers=9;
		}
		
		if(MenuManager.LevelNo == 7)
		
		{
			TotalPassengers=10;
		}
		
		if(MenuManager.LevelNo == 8)
			
		{
			TotalPassengers=13;
		}
		
		
		if(MenuManager.LevelNo == 9)
		
		{
			TotalPassengers=14;
		}
		
		
		if(MenuManager.LevelNo == 10)
		
		{
			TotalPassengers=15;
		}
		
		if(MenuManager.LevelNo == 11)
		
		{
			TotalPassengers=17;
		}
		
		if(MenuManager.LevelNo == 12)
		
		{
			TotalPassengers=20;
		}
			
				// Spawns one civilian per point in order, for example level 2 fills Point1 to
				// Point5.
				for (int i2 = 0; i2 < TotalPassengers; i2++) {

			Instantiate (Civilian, Point [i2].transform.position, Point [i2].transform.rotation);

		


		}
	

		

	}


		//This the realtime part
		int togle;

		public bool Remianed = false;

		void Update ()
		{

				// The count uses the Civilian tag, so the spawned prefab must carry that tag or
				// the level counts as complete on the first frame.
				passengersLeft = GameObject.FindGameObjectsWithTag ("Civilian");
		
				int totalPassengersLeft = passengersLeft.Length;
		
				//All passengers are zero then the level is complete
				if (totalPassengersLeft == 0) {
						isComplet = true;
			
						// Unlocks the next level by storing 1 under "L" plus LevelNo + 1, for
						// example level 4 sets "L5"; this repeats every frame while no civilians
						// remain.
						if (MenuManager.LevelNo == 1) {
								PlayerPrefs.SetInt ("L2", 1);
						} else if (MenuManager.LevelNo == 2) {
								PlayerPrefs.SetInt ("L3", 1);
						} else if (MenuManager.LevelNo == 3) {
								PlayerPrefs.SetInt ("L4", 1);
						} else if (MenuManager.LevelNo == 4) {
								PlayerPrefs.SetInt ("L5", 1);
						} else if (MenuManager.LevelNo == 5) {
								PlayerPrefs.SetInt ("L6", 1);
						} else if (MenuManager.LevelNo == 6) {
								PlayerPrefs.SetInt ("L7", 1);
						} else if (MenuManager.LevelNo == 7) {
								PlayerPrefs.SetInt ("L8", 1);
						} else if (MenuManager.LevelNo == 8) {
								PlayerPrefs.SetInt ("L9", 1);
						} else if (MenuManager.LevelNo == 9) {
								PlayerPrefs.SetInt ("L10", 1);
						} else if (MenuManager.LevelNo == 10) {
								PlayerPrefs.SetInt ("L11", 1);
						} else if (MenuManager.LevelNo == 11) {
								PlayerPrefs.SetInt ("L12", 1);
						} else if (MenuManager.LevelNo == 12) {
								PlayerPrefs.SetInt ("L13", 1);
						}
				}

		//normal state (STATE 1)

		if (isPaused == false && isGamOver == false && isComplet == false && iSEscaped == false && isSetting == false) {
						//1. PlayGame : true , 2. PauseGame : false ,3. GameOver: false, 4. Complete: false , 5 Car FPP 

						if (PlayerPrefs.GetString ("MusicOn") == "True") {
								// Mute follows the stored MusicOn string; a value other than
								// "True" or "False" leaves mute as it was.
								GetComponent<AudioSource> ().mute = false;
						} else if (PlayerPrefs.GetString ("MusicOn") == "False") {
								GetComponent<AudioSource> ().mute = true;
						}
			
			TotlalTime -= Time.deltaTime;

			// Reactivates the vehicle after a pause state has hidden it.
			Player.gameObject.SetActive (true);

		
				PlayGame.gameObject.SetActive( true);
				
			
				PauseGame.gameObject.SetActive (false);

			
				GamOver.gameObject.SetActive (false);
			
				Complet.gameObject.SetActive (false);

				CFPP.gameObject.SetActive (true);
				Setting.gameObject.SetActive (false);

				}
				//"the state 2 "
				//Normal State but the Setting is Set to true
				else if (isPaused == false && isGamOver == false && isComplet == false && iSEscaped == false && isSetting == true) {
						// Settings overlay: the game and its panel stay visible with the Setting
						// panel on top, but TotlalTime is not decreased here.
						if (PlayerPrefs.GetString ("MusicOn") == "True") {
								GetComponent<AudioSource> ().mute = false;
						} else if (PlayerPrefs.GetString ("MusicOn") == "False") {
								GetComponent<AudioSource> ().mute = true;
						}

			Player.gameObject.SetActive (true);
			
				PlayGame.gameObject.SetActive (true);
			
				PauseGame.gameObject.SetActive (false);
			
				GamOver.gameObject.SetActive (false);
			
				Complet.gameObject.SetActive (false);
			
				CFPP.gameObject.SetActive (true);
				Setting.gameObject.SetActive (true);
				} 	
		//STATE 3 -- isPaused or isGamOver or isComplet


		//isPaused is True PAUSED MENU 
			if (isPaused == true && isGamOver == false && isComplet == false && iSEscaped == false && isSetting == false) {
						// Shows a video ad only once per pause, as togle is set to 2 until Resume
						// sets it back.
						if (togle == 1 && HZVideoAd.isAvailable ("default")) {
								HZVideoAd.show ("default");
								togle = 2;
						}

						if (PlayerPrefs.GetString ("MusicOn") == "True") {
								// In pause, game over and complete states the music is muted
								// whatever MusicOn holds.
								GetComponent<AudioSource> ().mute = true;
						} else if (PlayerPrefs.GetString ("MusicOn") == "False") {
								GetComponent<AudioSource> ().mute = true;
						}
			
						// Hiding the vehicle stops it driving while a menu is shown.
						Player.gameObject.SetActive (false);

			
				PlayGame.gameObject.SetActive (false);
			
				PauseGame.gameObject.SetActive (true);

			
				GamOver.gameObject.SetActive (false);
			
				Complet.gameObject.SetActive (false);

				CFPP.gameObject.SetActive (false);
				Setting.gameObject.SetActive (false);
		} 


		//isGamOver is True GAMEOVER ADD
			else if (isPaused == false && isGamOver == true && isComplet == false && iSEscaped == false && isSetting == false) {
						// Game over and complete share togle, and only Resume or a reload sets it
						// back to 1, so each shows at most one interstitial per scene load.
						if (togle == 1 && HZInterstitialAd.isAvailable ("default")) {
								HZInterstitialAd.show ("default");
								togle = 2;
						}

						if (PlayerPrefs.GetString ("MusicOn") == "True") {
								GetComponent<AudioSource> ().mute = true;
						} else if (PlayerPrefs.GetString ("MusicOn") == "False") {
								GetComponent<AudioSource> ().mute = true;
						}
			
						Player.gameObject.SetActive (false);

			
				PlayGame.gameObject.SetActive (false);
			
				PauseGame.gameObject.SetActive (false);

			
				GamOver.gameObject.SetActive (true);
			
				Complet.gameObject.SetActive (false);

				CFPP.gameObject.SetActive (false);
				Setting.gameObject.SetActive (false);
		} 
			
			//isComplet is true Complete ADD
			else if (isPaused == false && isGamOver == false && isComplet == true && iSEscaped == false && isSetting == false) {
						if (togle == 1 && HZInterstitialAd.isAvailable ("default")) {
								HZInterstitialAd.show ("default");
								togle = 2;
						}

						if (PlayerPrefs.GetString ("MusicOn") == "True") {
								GetComponent<AudioSource> ().mute = true;
						} else if (PlayerPrefs.GetString ("MusicOn") == "False") {
								GetComponent<AudioSource> ().mute = true;
						}
			
						Player.gameObject.SetActive (false);

			
				PlayGame.gameObject.SetActive (false);
			
				PauseGame.gameObject.SetActive (false);
			
				GamOver.gameObject.SetActive (false);
			
				Complet.gameObject.SetActive (true);

				CFPP.gameObject.SetActive (false);
				Setting.gameObject.SetActive (false);
		}


	}



	//pausefunctions 

	public void Pause ()
	{
		isPaused = true;


	}

	public void SettingDone ()
	{
		// Toggles, so the same button opens and closes the settings overlay.
		isSetting = !isSetting;
	}

	//steering
	

	public void MobielInputFunc ()
	{
		// The three steering modes set the two controller flags on Player: both off here, wheel
		// only, or accelerometer only.
		Player.GetComponent<RCCCarControllerV2> ().useAccelerometerForSteer = false;
		Player.GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;

	}

	public void SteeringFunc ()
	{

		Player.GetComponent<RCCCarControllerV2> ().useAccelerometerForSteer = false;
		Player.GetComponent<RCCCarControllerV2> ().steeringWheelControl = true;
	}

	public void AcceleFunc ()
	{
		Player.GetComponent<RCCCarControllerV2> ().useAccelerometerForSteer = true;
		Player.GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;
	}

	// isPaused false Pause Menu off


	
	
	public void Resume ()
	{
		// Setting togle back allows the next pause to show another video ad.
		isPaused = false;
		togle = 1;
	}

	// isGamOver false Gameover Menu off


	public void Restart ()
	{
		isGamOver = false;
	
	//Reload the level
		isComplet = false;
		// Reloads the current scene with LevelNo unchanged, so Start rebuilds the same level.
		Application.LoadLevel (Application.loadedLevel);
	}
	
	// Main Menu


	public void Menu ()
	{
		isGamOver = false;
		isComplet = false;
		// Scene index 0 is loaded; LevelNo is left as it is.
		Application.LoadLevel (0);
	}
	

	

	public GameObject Sedan, SedanCam, Ferari, ferariCam, Bus, BusCam, Saloon, SaloonCam;

	
	


	public void RateUs ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=ZalvaTro");
	}

	//Called by the UI TO Go to the next level
	public void NextLevel ()
	{
		
		
		
		
		// The same scene is reloaded after the static LevelNo is raised, and Start reads the new
		// value; at level 12 or any other value nothing happens.
		if (MenuManager.LevelNo == 1) {
			MenuManager.LevelNo = 2;
			Application.LoadLevel(Application.loadedLevel);
		} else if (MenuManager.LevelNo == 2) {
			MenuManager.LevelNo = 3;
			Application.LoadLevel(Application.loadedLevel);
		} else if (MenuManager.LevelNo == 3) {
			MenuManager.LevelNo = 4;
			Application.LoadLevel(Application.loadedLevel);
		} else if (MenuManager.LevelNo == 4) {
			MenuManager.LevelNo = 5;
			Application.LoadLevel(Application.loadedLevel);
		} else if (MenuManager.LevelNo == 5) {
			MenuManager.LevelNo = 6;
			Application.LoadLevel(Application.loadedLevel);
		} else if (MenuManager.LevelNo == 6) {
			MenuManager.LevelNo = 7;
			Application.LoadLevel(Application.loadedLevel);
		} else if (MenuManager.LevelNo == 7) {
			MenuManager.LevelNo = 8;
			Application.LoadLevel(Application.loadedLevel);
		} else if (MenuManager.LevelNo == 8) {
			MenuManager.LevelNo = 9;
			Application.LoadLevel(Application.loadedLevel);
		} else if (MenuManager.LevelNo == 9) {
			MenuManager.LevelNo = 10;
			Application.LoadLevel(Application.loadedLevel);
		} else if (MenuManager.LevelNo == 10) {
			MenuManager.LevelNo = 11;
			Application.LoadLevel(Application.loadedLevel);
		} else if (MenuManager.LevelNo == 11) {
			MenuManager.LevelNo = 12;
			Application.LoadLevel(Application.loadedLevel);
		}
	}

//Prey Per Level


	public void Kids ()
	{

	}

	public void Cruise ()
	{
	
	}

	public void Dino ()
	{
		
	}

	public void Deer ()
	{
		
	}
}

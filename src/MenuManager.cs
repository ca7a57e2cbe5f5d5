/*
 * Drives the main menu scene. Start initializes the ad libraries, normalizes the saved sound and
 * music flags and looks up every panel, level button and lock by name. Update then rebuilds the UI
 * from that state on every frame: labels and mute come from PlayerPrefs, the visible panel from
 * isSetting, isEscape and isLevelS, and each level's lock from its saved key. Button handlers only
 * change those flags or PlayerPrefs values, so their effect shows on the next frame. Vehicle and
 * level buttons store their choice in static fields, and the level buttons load scene 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuManager : MonoBehaviour {
	private GameObject Menu;
	private GameObject Setting;
	private GameObject Escape;
	private GameObject LevelS;
	/// <summary>
	/// Both labels must be assigned in the Inspector, because Update writes to them on every frame
	/// and throws if either is missing.
	/// </summary>
	public Text SoundsLabel;
	public Text MusicLabel;
	
	GameObject L1;
	GameObject L2;
	GameObject L3;
	GameObject L4;
	GameObject L5;
	GameObject L6;
	GameObject L7;
	GameObject L8;
	GameObject L9;
	GameObject L10;
	GameObject L11;
	GameObject L12;
	GameObject L13;
	GameObject L14;
	GameObject L15;
	
	/// <summary>
	/// Lock overlays exist for levels 2 to 15 only, so Update never hides or locks level 1.
	/// </summary>
	GameObject Lock2;
	GameObject Lock3;
	GameObject Lock4;
	GameObject Lock5;
	GameObject Lock6;
	GameObject Lock7;
	GameObject Lock8;
	GameObject Lock9;
	GameObject Lock10;
	GameObject Lock11;
	GameObject Lock12;
	GameObject Lock13;
	GameObject Lock14;
	GameObject Lock15;
	
	/// <summary>
	/// Update shows one panel from these flags, checking isSetting first, then isEscape, then
	/// isLevelS, and shows the main menu when all three are false.
	/// </summary>
	bool isSetting = false;
	bool isEscape = false;
	bool isLevelS = false;
	
	/// <summary>
	/// These are static, so the chosen level and vehicle keep their values after
	/// Application.LoadLevel replaces this scene.
	/// </summary>
	public static int LevelNo = 0;
	public static int VanNo = 0;

	/// <summary>
	/// Gates the Escape video ad: 1 allows one showing, and 2 blocks it until No() or leaving level
	/// select through Back() sets it back to 1.
	/// </summary>
	int togle;

	void Start()
	{
//initialize unity and heyzap ads
		UnityEngine.Advertisements.Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZVideoAd.fetch("default");
		HZInterstitialAd.fetch("default");

//play attached background music
		this.gameObject.GetComponent<AudioSource>().Play();
		// Lets the first Escape press show a video ad.
		togle = 1;

//checks saved preferences for sound or no sound(on/off)
		if(PlayerPrefs.GetString  ("SoundOn") =="False")
		{
			PlayerPrefs.SetString  ("SoundOn", "False");
			PlayerPrefs.Save();
		}
		else
		{
			// This branch runs for any value other than "False", including a key never written, so
			// after Start the key holds only "True" or "False", the two values SoundOnOff and
			// Update act on.
			PlayerPrefs.SetString  ("SoundOn", "True");
			PlayerPrefs.Save();
		}

//checks saved preferences for music or no music(on/off)
		
		if(PlayerPrefs.GetString("MusicOn") =="False")
		{
			PlayerPrefs.SetString  ("MusicOn", "False");
			PlayerPrefs.Save();
		}
		else
		{
			// Same normalization for music: anything but "False" becomes "True".
			PlayerPrefs.SetString  ("MusicOn", "True");
			PlayerPrefs.Save();
		}

//List Gameobjects by Name

		Menu = GameObject.Find("Menu");
		// GameObject.Find returns only active objects, so every panel, level button and lock must
		// be active when the scene starts; Update hides them afterwards, and a missing one makes
		// Update throw.
		Setting = GameObject.Find("Setting");
		Escape = GameObject.Find("Escape");
		LevelS = GameObject.Find ("LevelS");
		L1 = GameObject.Find ("L1");
		L2 = GameObject.Find ("L2");
		L3 = GameObject.Find ("L3");
		L4 = GameObject.Find ("L4");
		L5 = GameObject.Find ("L5");
		L6 = GameObject.Find ("L6");
		L7 = GameObject.Find ("L7");
		L8 = GameObject.Find ("L8");
		L9 = GameObject.Find ("L9");
		L10 = GameObject.Find ("L10");
		L11 = GameObject.Find ("L11");
		L12 = GameObject.Find ("L12");
		L13 = GameObject.Find ("L13");
		L14 = GameObject.Find ("L14");
		L15 = GameObject.Find ("L15");

		Lock2 = GameObject.Find ("Lock2");
		Lock3 = GameObject.Find ("Lock3");
		Lock4 = GameObject.Find ("Lock4");
		Lock5 = GameObject.Find ("Lock5");
		Lock6 = GameObject.Find ("Lock6");
		Lock7 = GameObject.Find ("Lock7");
		Lock8 = GameObject.Find ("Lock8");
		Lock9 = GameObject.Find ("Lock9");
		Lock10 = GameObject.Find ("Lock10");
		Lock11 = GameObject.Find ("Lock11");
		Lock12 = GameObject.Find ("Lock12");
		Lock13 = GameObject.Find ("Lock13");
		Lock14 = GameObject.Find ("Lock14");
		Lock15 = GameObject.Find ("Lock15");

	}
	

	void Update () 
	{
//when the saved sound preference is true or false the label shows Sound ON/OFF
		if(PlayerPrefs.GetString("SoundOn") =="True")
		{
			// The music block below runs later and overwrites mute on the same AudioSource, so
			// once both keys are normalized, the music setting and isEscape decide the final mute.
			SoundsLabel.text ="Sound On";
			SoundsLabel.color = Color.green;
			this.gameObject.GetComponent<AudioSource>().mute = false;
		}
		else if(PlayerPrefs.GetString("SoundOn") =="False")
		{
			SoundsLabel.color = Color.red;
			SoundsLabel.text ="Sound Off";
			this.gameObject.GetComponent<AudioSource>().mute = true;
		}

//when the saved music preference is true or false the label shows Music ON/OFF
		if(PlayerPrefs.GetString("MusicOn") =="True")
		{
			MusicLabel.color = Color.green;
			MusicLabel.text ="Music On";
			// With music on, the source stays muted while the exit panel is open, because isEscape
			// stays true until No() clears it.
			this.gameObject.GetComponent<AudioSource>().mute = isEscape;
		}
		else if(PlayerPrefs.GetString("MusicOn") =="False")
		{
			MusicLabel.color= Color.red;
			MusicLabel.text ="Music Off";
			this.gameObject.GetComponent<AudioSource>().mute = true;
		}

//mute background music when ESCAPE key. Exit panel will open
		if(Input.GetKey(KeyCode.Escape))
		{

			// GetKey is true on every frame the key is held, and togle limits the ad to one
			// showing: togle 1 shows the ad and becomes 2, so later frames skip it. If no ad is
			// available, togle stays 1 and the next frame tries again.
			if(togle == 1)
			{

				if (HZVideoAd.isAvailable("default")) 
				{
					HZVideoAd.show("default");
					togle = 2;
				}
			}
			isEscape = true;

			if(PlayerPrefs.GetString("MusicOn") =="True")
			{
				// Both branches mute, so Escape silences the source whatever the music setting.
				this.gameObject.GetComponent<AudioSource>().mute = true;
			}
			else if(PlayerPrefs.GetString("MusicOn") =="False")
			{
				this.gameObject.GetComponent<AudioSource>().mute = true;
			}

		}
//open/close panels when user clicked button
		if(!isSetting && !isEscape&& !isLevelS)
		{
			// Exactly one panel ends up active. For example, pressing Escape while Settings is
			// open sets isEscape, but isSetting is checked first, so Settings stays visible until
			// Back clears it and the exit panel appears.
			Menu.gameObject.SetActive(true);
			LevelS.gameObject.SetActive(false);
			Setting.gameObject.SetActive(false);
			Escape.gameObject.SetActive(false);
		}
		else if(isSetting)
		{
			Menu.gameObject.SetActive(false);
			LevelS.gameObject.SetActive(false);
			Setting.gameObject.SetActive(true);
			Escape.gameObject.SetActive(false);
		}
		else if(isEscape)
		{
			Menu.gameObject.SetActive(false);
			LevelS.gameObject.SetActive(false);
			Setting.gameObject.SetActive(false);
			Escape.gameObject.SetActive(true);
		}
		else if(isLevelS)
		{
			Menu.gameObject.SetActive(false);
			LevelS.gameObject.SetActive(true);
			Setting.gameObject.SetActive(false);
			Escape.gameObject.SetActive(false);
		}
//levels compare saved preferences: if key number is 1 then set free or lock
		if(PlayerPrefs.GetInt ("L2") == 1)
		{
			// PlayerPrefs.GetInt returns 0 for a missing key, so a level stays locked until 1 is
			// stored under its key. Because the check runs on every frame, an unlock shows without
			// reloading the menu.
			L2.gameObject.SetActive(true);
			Lock2.gameObject.SetActive(false);
		}
		else
		{
			L2.gameObject.SetActive(false);
			Lock2.gameObject.SetActive(true);
		}

		if(PlayerPrefs.GetInt ("L3") == 1)
		{
			L3.gameObject.SetActive(true);
			Lock3.gameObject.SetActive(false);
		}
		else
		{
			Lock3.gameObject.SetActive(true);
			L3.gameObject.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("L4") == 1)
		{
			L4.gameObject.SetActive(true);
			Lock4.gameObject.SetActive(false);
		}
		else
		{
			Lock4.gameObject.SetActive(true);
			L4.gameObject.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("L5") == 1)
		{
			L5.gameObject.SetActive(true);
			Lock5.gameObject.SetActive(false);
		}
		else
		{
			Lock5.gameObject.SetActive(true);
			L5.gameObject.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("L6") == 1)
		{
			L6.gameObject.SetActive(true);
			Lock6.gameObject.SetActive(false);
		}
		else
		{
			Lock6.gameObject.SetActive(true);
			L6.gameObject.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("L7") == 1)
		{
			L7.gameObject.SetActive(true);
			Lock7.gameObject.SetActive(false);
		}
		else
		{
			L7.gameObject.SetActive(false);
			Lock7.gameObject.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt ("L8") == 1)
		{
			L8.gameObject.SetActive(true);
			Lock8.gameObject.SetActive(false);
		}
		else
		{
			Lock8.gameObject.SetActive(true);
			L8.gameObject.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("L9") == 1)
		{
			L9.gameObject.SetActive(true);
			Lock9.gameObject.SetActive(false);
		}
		else
		{
			Lock9.gameObject.SetActive(true);
			L9.gameObject.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("L10") == 1)
		{
			L10.gameObject.SetActive(true);
			Lock10.gameObject.SetActive(false);
		}
		else
		{
			Lock10.gameObject.SetActive(true);
			L10.gameObject.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("L11") == 1)
		{
			L11.gameObject.SetActive(true);
			Lock11.gameObject.SetActive(false);
		}
		else
		{
			Lock11.gameObject.SetActive(true);
			L11.gameObject.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("L12") == 1)
		{
			L12.gameObject.SetActive(true);
			Lock12.gameObject.SetActive(false);
		}
		else
		{
			Lock12.gameObject.SetActive(true);
			L12.gameObject.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("L13") == 1)
		{
			L13.gameObject.SetActive(true);
			Lock13.gameObject.SetActive(false);
		}
		else
		{
			Lock13.gameObject.SetActive(true);
			L13.gameObject.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("L14") == 1)
		{
			L14.gameObject.SetActive(true);
			Lock14.gameObject.SetActive(false);
		}
		else
		{
			Lock14.gameObject.SetActive(true);
			L14.gameObject.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("L15") == 1)
		{
			L15.gameObject.SetActive(true);
			Lock15.gameObject.SetActive(false);
		}
		else
		{
			Lock15.gameObject.SetActive(true);
			L15.gameObject.SetActive(false);
		}
	
	}

//Van Choose Panel
	public void PlaySedan()
	{
		// Each vehicle button stores its number, 1 to 4, in VanNo and opens level select.
		isLevelS = true;
		VanNo = 1;
	}
	public void PlayFerari()
	{
		isLevelS = true;
		VanNo = 2;
	}
	public void PlayBus()
	{
		isLevelS = true;
		VanNo = 3;
	}
	public void PlaySaloon()
	{
		isLevelS = true;
		VanNo = 4;
	}

	// Button Click Events	
	public void Settings()
	{
		// This ad is not gated by togle, so a video ad is shown every time Settings opens, as long
		// as one is available.
		if (HZVideoAd.isAvailable("default")) 
		{
			HZVideoAd.show("default");
			
		}
		isSetting = true;
	}

	public void Back()
	{
		// Settings closes first, level select closes only when Settings is not open, and the exit
		// panel is closed only by No().
		if(isSetting)
		{
			isSetting = false;
		}
		
		else if(isLevelS)
		{
			togle = 1;
			isLevelS = false;
		}
	}

	public void SoundOnOff()
	{
		// Flips between the two strings, and Update applies the new label and mute on the next
		// frame.
		if(PlayerPrefs.GetString  ("SoundOn") =="True") 
		{ 
			PlayerPrefs.SetString  ("SoundOn", "False");
			PlayerPrefs.Save();
		}
		else if(PlayerPrefs.GetString  ("SoundOn") =="False") 
		{ 
			PlayerPrefs.SetString  ("SoundOn", "True" ); 
			PlayerPrefs.Save();
		}
	}

	public void MusicOnOff()
	{
		// Same toggle for music; the label and mute change on the next Update.
		if(PlayerPrefs.GetString  ("MusicOn") == "True") 
		{ 
			PlayerPrefs.SetString  ("MusicOn", "False" );
			PlayerPrefs.Save();
		}
		else if(PlayerPrefs.GetString  ("MusicOn") == "False") 
		{ 
			PlayerPrefs.SetString  ("MusicOn" ,"True"); 
			PlayerPrefs.Save();
		}

	}

	public void Store() 
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=ZalvaTro");
	}
	
	public void Yes()
	{
		Application.Quit();
	}
	
	public void No()
	{
		// Closes the exit panel and re-arms the Escape ad; the music unmutes on the next frame if
		// MusicOn is "True".
		togle = 1;
		isEscape = false;
	}
	

//load game select levels
	public void LevelOne()
	{
		// Every level loads the same scene, build index 2, so LevelNo (1 to 15) is what tells them
		// apart and must be set before loading.
		LevelNo = 1;
		Application.LoadLevel(2);
		
	}
	public void LevelTwo()
	{
		LevelNo = 2;
		Application.LoadLevel(2);
	}
	public void LevelThree()
	{
		LevelNo = 3;
		Application.LoadLevel(2);
	}
	public void LevelFour()
	{
		LevelNo = 4;
		Application.LoadLevel(2);
	}
	public void LevelFive()
	{
		LevelNo = 5;
		Application.LoadLevel(2);
	}
	public void LevelSix()
	{
		LevelNo = 6;
		Application.LoadLevel(2);
	}
	public void LevelSeven()
	{
		LevelNo = 7;
		Application.LoadLevel(2);
	}
	public void LevelEight()
	{
		LevelNo = 8;
		Application.LoadLevel(2);
	}
	public void LevelNine()
	{
		LevelNo = 9;
		Application.LoadLevel(2);
	}
	public void LevelTen()
	{
		LevelNo = 10;
		Application.LoadLevel(2);
	}
	public void LevelEleven()
	{
		LevelNo = 11;
		Application.LoadLevel(2);
	}
	public void LevelTwelve()
	{
		LevelNo = 12;
		Application.LoadLevel(2);
	}
	public void LevelThirteen()
	{
		LevelNo = 13;
		Application.LoadLevel(2);
	}
	public void LevelFourteen()
	{
		LevelNo = 14;
		Application.LoadLevel(2);
	}
	public void LevelFifteen()
	{
		LevelNo = 15;
		Application.LoadLevel(2);
	}

	public void KidCar()
	{
	}

	public void DinoGame()
	{
	}
	public void WolfGame()
	{
	}
	public void DeerGame()
	{
	}
	public void JungleAnimals()
	{
	}

}

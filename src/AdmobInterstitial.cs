/*
 * Creates an Android plugin object on Awake to request an interstitial, then polls it each frame
 * and shows the ad once loaded.
 */
using UnityEngine;
using System;

[System.Serializable]
public class AdmobInterstitial : MonoBehaviour
{

	static AdmobInterstitial s_Controller;

	public static string InterUnit_Id = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";

	static AndroidJavaObject jo;

	public bool bol_ = true;

	static int iTime = 0;

	void Awake()
	{
		s_Controller = this;

		jo = new AndroidJavaObject("com.example.googleplayplugin.playads");
		jo.Call("playintads", InterUnit_Id);


	}
	void Update () {

		if(jo.Call<Boolean> ("isInterstitialLoaded") && (bol_==true))
		  {
			// Clearing the flag first keeps later frames from showing the ad again.
			bol_ = false;
			jo.Call("displayInterstitial");
		  }

	}
}

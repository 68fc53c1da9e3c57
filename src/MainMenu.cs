/*
 * Draws a full-screen background and a row of four image-only buttons with Unity's immediate-mode
 * GUI, which OnGUI redraws on each GUI event. Each click plays ClickSound, loads one scene by
 * build index (2 to 5), sends "myload" to the object named Spinner and shows an interstitial ad.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour 
{
	public GUISkin myskin;
	public Texture  Backgroundimg;
	public Texture  GameTitleTexture;
	public AudioClip ClickSound;


	void Start () 
	{
	
	}
	

	void Update () 
	{
	
	}
	
	void OnGUI()
	{
		GUI.skin = myskin;
		
		// All position factors are 0 and all size factors are 1, so the background covers the
		// whole screen at any resolution.
		GUI.DrawTexture(new Rect(Screen.width*0.00f, Screen.height*0.00f, Screen.width*1.0f, Screen.height*1.0f), Backgroundimg);


		// Each button is 20% of the screen width and starts 25% down; on a 1000-pixel-wide screen
		// this one spans x 30 to 230.
		if(GUI.Button(new Rect(Screen.width*.03f, Screen.height * .25f, Screen.width*0.2f, Screen.height*0.53f),string.Empty,myskin.customStyles[7]))
		{

			audio.PlayOneShot(ClickSound);
			Application.LoadLevel(2);
			GameObject.Find("Spinner").SendMessage("myload");
			AdmobVNTIS_Interstitial._showInterstitialImmediately();
			// Only this first button also sends StartMove to the object named STAG3.
			GameObject.Find("STAG3").SendMessage("StartMove");

		}

		if(GUI.Button(new Rect(Screen.width*.27f, Screen.height * .25f, Screen.width*0.2f, Screen.height*0.53f),string.Empty,myskin.customStyles[8]))
		{

			audio.PlayOneShot(ClickSound);
			Application.LoadLevel(3);
			GameObject.Find("Spinner").SendMessage("myload");
			AdmobVNTIS_Interstitial._showInterstitialImmediately();

		}



		// Rightmost button, at .77, loads level 5; the one at .52 loads 4.
		if(GUI.Button(new Rect(Screen.width*.52f, Screen.height * .25f, Screen.width*0.2f, Screen.height*0.53f),string.Empty,myskin.customStyles[9]))
		{

			audio.PlayOneShot(ClickSound);
			Application.LoadLevel(4);
			GameObject.Find("Spinner").SendMessage("myload");
			AdmobVNTIS_Interstitial._showInterstitialImmediately();
			
		}

		if(GUI.Button(new Rect(Screen.width*.77f, Screen.height * .25f, Screen.width*0.2f, Screen.height*0.53f),string.Empty,myskin.customStyles[10]))
		{

			
			audio.PlayOneShot(ClickSound);
			Application.LoadLevel(5);
			GameObject.Find("Spinner").SendMessage("myload");
			AdmobVNTIS_Interstitial._showInterstitialImmediately();
			
		}



		
	}
}

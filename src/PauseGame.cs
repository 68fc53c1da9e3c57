/*
 * Shows a pause button that freezes play by setting Time.timeScale to 0 and raising ispause, which
 * makes later OnGUI passes draw a dialog to resume, restart the current scene or load scene 1;
 * Escape also loads scene 1.
 */
using UnityEngine;

public class PauseGame : MonoBehaviour 
{

	public GUISkin myguiskin;
	public Texture PauseDialogBG;

	public bool ispause;
	
	
	void Start () 
	{
	}

	void Update () 
	{
		if(Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel(1);
			// timeScale is global and survives scene loads, so each exit path sets it back to 1 to
			// keep the next scene from starting frozen.
			Time.timeScale =1;
		}

	}
	
	void OnGUI()
	{
		
		if(GUI.Button(new Rect(Screen.width*.9f, Screen.height * .0f, Screen.width*0.1f, Screen.height*0.1f), string.Empty,myguiskin.customStyles[12]))
		{
	
			Time.timeScale =0;
			ispause = true;		

		}


		if(ispause)
		{

			GUI.DrawTexture(new Rect(Screen.width*.23f, Screen.height * .0f, Screen.width*0.5f, Screen.height*0.7f), PauseDialogBG);

			if(GUI.Button(new Rect(Screen.width*.40f, Screen.height * .18f, Screen.width*0.18f, Screen.height*0.18f), string.Empty,myguiskin.customStyles[14]))
			{
				
				
				Time.timeScale =1;
				ispause = false;	

			}

			
			if(GUI.Button(new Rect(Screen.width*.40f, Screen.height * .42f, Screen.width*0.18f, Screen.height*0.18f), string.Empty,myguiskin.customStyles[4]))
			{
				
				// Reloads whichever scene index is active.
				Application.LoadLevel(Application.loadedLevel);
				Time.timeScale =1;
			}

			
			if(GUI.Button(new Rect(Screen.width*.40f, Screen.height * .31f, Screen.width*0.18f, Screen.height*0.18f), string.Empty,myguiskin.customStyles[5]))
			{
				
				Application.LoadLevel(1);
				Time.timeScale =1;
			}

		}
		



		
	}
}

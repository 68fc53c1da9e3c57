/*
 * Turns a physics contact into a paused end screen. OnTriggerEnter with "Plane1" sets gameover,
 * OnCollisionEnter with L1 to L4 sets istrue, and both set Time.timeScale to 0 so the scene stops.
 * OnGUI keeps drawing while time is stopped, showing the panel for whichever flag is set, with
 * buttons that load a scene by build index (the complete panel offers 2) and restore timeScale to
 * 1.
 */
using UnityEngine;

public class Endpoint04: MonoBehaviour
{
	
public bool istrue;
	
public Texture levelfail;
	
public GUISkin newSkin;
	
/// <summary>
/// Private field, so each scene load starts it at false; only the trigger handler sets it.
/// </summary>
bool gameover;
	
public Texture levelComplete;
	
// Use this for initialization
void Start ()
{
		
}
	
// Update is called once per frame
void Update ()
{
		
}

void OnGUI ()
{ 
		
	if (istrue) {
		GUI.DrawTexture (new Rect (Screen.width * .23f, Screen.height * 0.0f, Screen.width * .5f, Screen.height * .7f), levelComplete);
		if (GUI.Button (new Rect (Screen.width * .4f, Screen.height * .18f, Screen.width * .18f, Screen.height * .18f), string.Empty, newSkin.customStyles [4])) {
			Application.LoadLevel (Application.loadedLevel);
			Time.timeScale = 1;
		}
		if (GUI.Button (new Rect (Screen.width * .4f, Screen.height * .425f, Screen.width * .18f, Screen.height * .18f), string.Empty, newSkin.customStyles [3])) {
			// Build index 2 is the third button's target here; the timeScale reset is needed
			// because the value carries into the new scene.
			Application.LoadLevel (2);
			Time.timeScale = 1;
						

		}
					

		if (GUI.Button (new Rect (Screen.width * .4f, Screen.height * .31f, Screen.width * .18f, Screen.height * .18f), string.Empty, newSkin.customStyles [5])) {
			Application.LoadLevel (1);
			Time.timeScale = 1;
						

		}
					
	}
		
						
	// At 800 pixels tall the two buttons start at y = 224 and y = 320.
	if (gameover) {
		GUI.DrawTexture (new Rect (Screen.width * .23f, Screen.height * 0.0f, Screen.width * .5f, Screen.height * .7f), levelfail);
		if (GUI.Button (new Rect (Screen.width * .4f, Screen.height * .28f, Screen.width * .18f, Screen.height * .18f), string.Empty, newSkin.customStyles [4])) {
			Application.LoadLevel (Application.loadedLevel);
			Time.timeScale = 1;
						
					

		}
		if (GUI.Button (new Rect (Screen.width * .4f, Screen.height * .4f, Screen.width * .18f, Screen.height * .18f), string.Empty, newSkin.customStyles [5])) {
			Application.LoadLevel (1);
			Time.timeScale = 1;
						
		}
					
	}
			
}
	
	
void OnTriggerEnter (Collider col)
{
	if (col.gameObject.name == "Plane1") {
			print ("Game Over");
			Time.timeScale = 0; 
			gameover = true;
	}
	
}
	
	
void OnCollisionEnter (Collision other)
{
	// Each named object leads to the same pause and panel; these checks are independent ifs, not a
	// chain.
	if (other.gameObject.name == "L1") {
			print ("level cleared");
			Time.timeScale = 0;
			istrue = true;
	}
		
	
	if (other.gameObject.name == "L2") {
			print ("level cleared");
			Time.timeScale = 0;
			istrue = true;
	}
		

	if (other.gameObject.name == "L3") {
			print ("level cleared");
			Time.timeScale = 0;
			istrue = true;
	}
		
	
	if (other.gameObject.name == "L4") {
			print ("Congratulation! You Have Cleared All Levels");
			Time.timeScale = 0;
			istrue = true;
	}
}
		
	
}

/*
 * Watches this object's trigger and collision events, pauses the game by setting Time.timeScale to
 * 0, and records the outcome in gameover or istrue. OnGUI uses those flags each GUI pass to draw a
 * fail or complete panel over the frozen scene. Button presses reload the current level, go to
 * build index 1, or, from the complete panel, to build index 5, and set timeScale to 1.
 */
using UnityEngine;

public class Endpoint03: MonoBehaviour
{
	
/// <summary>
/// Public, so its starting value comes from the Inspector; OnCollisionEnter sets it and OnGUI reads
/// it.
/// </summary>
public bool istrue;
	
public Texture levelfail;
	
public GUISkin newSkin;
	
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

/// <summary>
/// Rects are fractions of the screen: at 1280x720 the panel is 640x504 at (294.4, 0), and the
/// button at .18 height starts at y = 129.6.
/// </summary>
void OnGUI ()
{ 
		
	if (istrue) {
		GUI.DrawTexture (new Rect (Screen.width * .23f, Screen.height * 0.0f, Screen.width * .5f, Screen.height * .7f), levelComplete);
		if (GUI.Button (new Rect (Screen.width * .4f, Screen.height * .18f, Screen.width * .18f, Screen.height * .18f), string.Empty, newSkin.customStyles [4])) {
			Application.LoadLevel (Application.loadedLevel);
			Time.timeScale = 1;
		}
		if (GUI.Button (new Rect (Screen.width * .4f, Screen.height * .425f, Screen.width * .18f, Screen.height * .18f), string.Empty, newSkin.customStyles [3])) {
			// Loads build index 5; timeScale must go back to 1 because it is not reset by the
			// load.
			Application.LoadLevel (5);
			Time.timeScale = 1;
						

		}
					

		if (GUI.Button (new Rect (Screen.width * .4f, Screen.height * .31f, Screen.width * .18f, Screen.height * .18f), string.Empty, newSkin.customStyles [5])) {
			Application.LoadLevel (1);
			Time.timeScale = 1;
						

		}
					
	}
	
						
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
	// Compares the other object's name exactly; a renamed "Plane1" would no longer end the game.
	if (col.gameObject.name == "Plane1") {
			print ("Game Over");
			Time.timeScale = 0; 
			gameover = true;
	}
	
}
	
	
void OnCollisionEnter (Collision other)
{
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

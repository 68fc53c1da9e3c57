/*
 * Ends a level for the object it is attached to. A trigger with an object named "Plane1" or a
 * collision with L1 to L4 sets a flag and sets Time.timeScale to 0. OnGUI then draws a fail or
 * complete panel from those flags, and its buttons reload the current scene or load build index 4
 * or 1, restoring timeScale to 1.
 */
using UnityEngine;

public class Endpoint02: MonoBehaviour
{

public bool istrue;

public Texture levelfail;

public GUISkin newSkin;

/// <summary>
/// Not serialized, so a reloaded scene starts with it false and the fail panel hidden.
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
		// The third button on the complete panel loads build index 4. timeScale is static, so the
		// reset after the load keeps the next scene from starting paused.
		if (GUI.Button (new Rect (Screen.width * .4f, Screen.height * .425f, Screen.width * .18f, Screen.height * .18f), string.Empty, newSkin.customStyles [3])) {
			Application.LoadLevel (4);
			Time.timeScale = 1;
				

		}
				

		if (GUI.Button (new Rect (Screen.width * .4f, Screen.height * .31f, Screen.width * .18f, Screen.height * .18f), string.Empty, newSkin.customStyles [5])) {
			Application.LoadLevel (1);
			Time.timeScale = 1;
					

		}

				

	}
	// Drawn after the complete panel, so if both flags are set this panel and its buttons sit on
	// top.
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
		

	// All four names lead to the same state; only the printed message changes for L4.
	if (other.gameObject.name == "L4") {
			print ("Congratulation! You Have Cleared All Levels");
			Time.timeScale = 0;
			istrue = true;
	}
}
		

}

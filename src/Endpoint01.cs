/*
 * Freezes play and shows an end-of-level panel when the object carrying this component touches
 * certain named objects. A trigger with "Plane1" sets gameover, and a collision with L1, L2, L3 or
 * L4 sets istrue; each also sets Time.timeScale to 0. OnGUI reads both flags on every GUI event
 * and draws the matching panel, whose buttons load a scene by build index and set timeScale back
 * to 1.
 */
using UnityEngine;

public class Endpoint01: MonoBehaviour
{

public bool istrue;

public Texture levelfail;

public GUISkin newSkin;

/// <summary>
/// Private and unserialized, so it is false each time the scene loads; only OnTriggerEnter sets it.
/// </summary>
bool gameover;

public Texture levelComplete;

public bool ispause;

// Use this for initialization
void Start ()
{
		
}

// Update is called once per frame
void Update ()
{
		
}

/// <summary>
/// OnGUI keeps running while timeScale is 0, so these buttons still respond after the freeze. Sizes
/// follow the screen: at 1000x800 the panel is 500x560 at (230, 0), and each button is 180x144 at x
/// = 400.
/// </summary>
void OnGUI ()
{ 
	if (istrue) {
			GUI.DrawTexture (new Rect (Screen.width * .23f, Screen.height * 0.0f, Screen.width * .5f, Screen.height * .7f), levelComplete);
			if (GUI.Button (new Rect (Screen.width * .4f, Screen.height * .18f, Screen.width * .18f, Screen.height * .18f), string.Empty, newSkin.customStyles [4])) {
					Application.LoadLevel (Application.loadedLevel);
					// timeScale is global and survives a scene load, so without this reset the
					// loaded scene would start frozen.
					Time.timeScale = 1;
			}
						if (GUI.Button (new Rect (Screen.width * .4f, Screen.height * .425f, Screen.width * .18f, Screen.height * .18f), string.Empty, newSkin.customStyles [3])) {
					Application.LoadLevel (3);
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
	// Exact, case-sensitive match on the other object's name; any other trigger does nothing.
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

	// Differs from the L1 to L3 branches only in the logged text; all four show the same panel.
	if (other.gameObject.name == "L4") {
			print ("Congratulation! You Have Cleared All Levels");
			Time.timeScale = 0;
			istrue = true;
	}
}

}

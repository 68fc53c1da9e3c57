/*
 * A collision with an object named L1 to L4 freezes game time and sets istrue, after which OnGUI
 * draws a button that loads scene index 4.
 */
using UnityEngine;

public class levelcomp : MonoBehaviour {
	public GUISkin myskin;
	public bool istrue = false;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnGUI()
	{
		if (istrue==true)
		{
			if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.4f, Screen.width * 0.18f, Screen.height * 0.18f), string.Empty, myskin.customStyles[11])) {
				Application.LoadLevel(4);
				// Time.timeScale is global and outlives the scene load, so without this reset the
				// next scene would stay frozen.
				Time.timeScale=1;
			}
		}
	}

	void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.name=="L1")
		{
			print ("level cleared");
			Time.timeScale=0;
			istrue=true;
		}
		if (other.gameObject.name=="L2")
		{
			print ("level cleared");
			Time.timeScale=0;
			istrue=true;
		}
		if (other.gameObject.name=="L3")
		{
			print ("level cleared");
			Time.timeScale=0;
			istrue=true;
		}
		if (other.gameObject.name=="L4")
		{
			print ("Congratulation! You Have Cleared All Levels");
			Time.timeScale=0;
			istrue=true;
		}

	}
}

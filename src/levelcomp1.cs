/*
 * A collision with an object named L1, L2, L3 or L4 stops game time and sets istrue; OnGUI then
 * shows a button, styled by custom style 11, that loads scene index 3.
 */
using UnityEngine;

public class levelcomp1 : MonoBehaviour {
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
				Application.LoadLevel(3);
				// Restoring timeScale matters because it is global and would otherwise leave the
				// loaded scene paused.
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

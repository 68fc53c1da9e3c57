/*
 * Colliding with an object named L1, L2, L3 or L4 sets Time.timeScale to 0 and raises istrue;
 * OnGUI then draws a button, in custom style 0, that loads scene index 2.
 */
using UnityEngine;

public class levelcomp4 : MonoBehaviour {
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
			if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.4f, Screen.width * 0.18f, Screen.height * 0.18f), string.Empty, myskin.customStyles[0])) {
				Application.LoadLevel(2);
				Time.timeScale=1;
			}
		}
	}
	
	/// <summary>
	/// Each name test is independent, so an object with any other name changes neither time nor
	/// istrue.
	/// </summary>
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

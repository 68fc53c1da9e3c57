/*
 * Draws a full-screen main menu on every GUI pass: a background, a title image and two image-only
 * buttons styled from the skin's custom styles. One button loads scene 1 and the other opens a
 * store page; both then message an object named Spinner.
 */
using UnityEngine;

public class LiveMenu : MonoBehaviour {
    
    public GUISkin myskin1;
    public Texture GameTitleTexture;
    public Texture Background;

    // Use this for initialization
    void Start () {
    
    }
    
    // Update is called once per frame
    void Update () {
    
    }
    
    void OnGUI() {
        
        // Drawn first so later elements appear on top; rects use screen fractions, so the layout
        // scales with resolution.
        GUI.DrawTexture (new Rect(Screen.width*0f,Screen.height*0f,Screen.width*1f,Screen.height*1f),Background);
        GUI.DrawTexture (new Rect(Screen.width*0.3f,Screen.height*0.03f,Screen.width*0.4f,Screen.height*0.2f),GameTitleTexture);
        GUI.skin = myskin1;
        
        //for play button 
        if(GUI.Button (new Rect (Screen.width*0.000f,Screen.height*0.43f,Screen.width*0.35f,Screen.height*0.1f),string.Empty,myskin1.customStyles[1])){

            Application.LoadLevel(1);
            // Precondition: an object named Spinner must exist with a myload method.
            GameObject.Find("Spinner").SendMessage("myload");
           
        }
        
        // for more games button
        
        
        if(GUI.Button (new Rect (Screen.width*0.03f,Screen.height*0.53f,Screen.width*0.29f,Screen.height*0.1f),string.Empty,myskin1.customStyles[2])){            
           
            Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio");
             GameObject.Find("Spinner").SendMessage("myload");
            
        }        
    }
    
}

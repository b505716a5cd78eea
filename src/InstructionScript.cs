/*
 * Draws the instructions screen on each GUI pass: a backdrop, a title, and buttons that load scene
 * 0 or scene 3.
 */
using UnityEngine;

[ExecuteInEditMode]
public class instructionScript : MonoBehaviour {
	public Texture2D backdrop;
	public GUISkin gSkin;


public void OnGUI () {
	
	GUI.skin = gSkin;
	var instLbl = "SUPER PAINT FUN GAME INSTRUCTIONS";
	GUIStyle myStyle = new GUIStyle();
		myStyle.normal.background = backdrop;
		// The backdrop is twice as wide as the screen is tall. At 1920x1080 it is 2160 wide and
		// starts at x = (1920 - 2160) * .75 = -180.
		GUI.Label (new Rect ((UnityEngine.Screen.width-UnityEngine.Screen.height*2)*.75f,0, UnityEngine.Screen.height*2,UnityEngine.Screen.height),"", myStyle);
	    	
		GUI.Label (new Rect(340,120,800,200), instLbl);
		if (GUI.Button(new Rect(UnityEngine.Screen.width/2-480,UnityEngine.Screen.height-425,200,50), "Main Menu")) {
			Application.LoadLevel(0);
		}
		if (GUI.Button(new Rect(UnityEngine.Screen.width/2-480,UnityEngine.Screen.height-370,200,50), "Play")) {
			Application.LoadLevel(3);			
		}
		

	}

}

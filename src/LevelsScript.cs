/*
 * Draws the level-select screen with immediate-mode GUI on every OnGUI pass, in the editor as
 * well. It shows a backdrop, a menu column and a two-column grid of eight numbered buttons, and
 * each press loads a scene by build index.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode()]
public class LevelsScript : MonoBehaviour
{
	public Texture2D backdrop;
	public GUISkin gSkin;
	public virtual void OnGUI()
	{
		GUI.skin = this.gSkin;
		GUI.Label(new Rect(230, 10, 300, 200), "Text for instruction");
		GUIStyle aStyle = new GUIStyle();
		aStyle.normal.background = this.backdrop;
		// The backdrop is twice the screen height wide and is shifted left by three quarters of
		// its overflow; at 1920x1080 it is 2160 wide and starts at x = -180.
		GUI.Label(new Rect((UnityEngine.Screen.width - (UnityEngine.Screen.height * 2)) * 0.75f, 0, (UnityEngine.Screen.height * 2), UnityEngine.Screen.height), string.Empty, aStyle);
		if(GUI.Button(new Rect((UnityEngine.Screen.width / 2) - 480, UnityEngine.Screen.height - 425, 200, 50), "Main Menu")) {
			Application.LoadLevel(0);
		}
		if(GUI.Button(new Rect((UnityEngine.Screen.width / 2) - 480, UnityEngine.Screen.height - 370, 200, 50), "Options")) {
			Application.LoadLevel(1);
		}
		// Grid columns sit 102 pixels apart and rows 52 apart, which leaves a two-pixel gap
		// between the 100x50 buttons. Every numbered button loads build index 3.
		if(GUI.Button(new Rect((UnityEngine.Screen.width / 2) - 80, UnityEngine.Screen.height - 450, 100, 50), "1")) {
			Application.LoadLevel(3);
		}
		if(GUI.Button(new Rect((UnityEngine.Screen.width / 2) + 22, UnityEngine.Screen.height - 450, 100, 50), "2")) {
			Application.LoadLevel(3);
		}
		if(GUI.Button(new Rect((UnityEngine.Screen.width / 2) - 80, UnityEngine.Screen.height - 398, 100, 50), "3")) {
			Application.LoadLevel(3);
		}
		if(GUI.Button(new Rect((UnityEngine.Screen.width / 2) + 22, UnityEngine.Screen.height - 398, 100, 50), "4")) {
			Application.LoadLevel(3);
		}
		if(GUI.Button(new Rect((UnityEngine.Screen.width / 2) - 80, UnityEngine.Screen.height - 346, 100, 50), "5")) {
			Application.LoadLevel(3);
		}
		if(GUI.Button(new Rect((UnityEngine.Screen.width / 2) + 22, UnityEngine.Screen.height - 346, 100, 50), "6")) {
			Application.LoadLevel(3);
		}
		if(GUI.Button(new Rect((UnityEngine.Screen.width / 2) - 80, UnityEngine.Screen.height - 294, 100, 50), "7")) {
			Application.LoadLevel(3);
		}
		if(GUI.Button(new Rect((UnityEngine.Screen.width / 2) + 22, UnityEngine.Screen.height - 294, 100, 50), "8")) {
			Application.LoadLevel(3);
		}
	}
}

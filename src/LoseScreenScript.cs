/*
 * Draws a lose screen with two buttons: one loads build index 0, the other build index 2.
 */
using System;
using UnityEngine;

[Serializable]
public class LoseScreenScript : MonoBehaviour
{
	public virtual void OnGUI()
	{
		GUI.Label(new Rect(10, 10, 300, 200), "Text for instruction");
		if(GUI.Button(new Rect(10, 80, 200, 50), "Main Menu")) {
			Application.LoadLevel(0);
		}
		if(GUI.Button(new Rect(10, 130, 200, 50), "Play Again")) {
			Application.LoadLevel(2);
		}
	}
}

/*
 * Holds game-wide state in static fields, which outlive scene loads, and stops the menu music
 * whenever the sound flag is off.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode()]
public class MainMenuScript : MonoBehaviour
{
	public Texture2D backdrop;
	public GUISkin gSkin;
	public GameObject soundObject;
	public static int count;
	public static int levelCount;
	public static int inGamePreviousLoadedLevel;
	public AudioClip backgroundSound;
	public static bool playSound = true;
	public static bool drawPauseMenu;
	public static int gameDeathCount;
	public static int levelDeathCount;
	public static float gameTime;
	public static float levelTime;
	public static int levelCollectables;
	public static int gameCollectables;
	public static int prevLoadedLevel = 3;
	public virtual void Awake()
	{
		if (!playSound) {
			((AudioSource)(this.soundObject.GetComponent(typeof(AudioSource)))).Stop();
		}
	}
	
	public virtual void Update()
	{
		// This runs every frame, not only in Awake, so clearing playSound from another object
		// silences the music at once.
		if (!playSound) {
			((AudioSource)(this.soundObject.GetComponent(typeof(AudioSource)))).Stop();
		}
	}
	
	public virtual void OnGUI()
	{
		GUI.skin = this.gSkin;
	}
}

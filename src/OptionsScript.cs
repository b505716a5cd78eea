/*
 * Mirrors MainMenuScript.count into a sound flag and label every frame, in the editor too: 0 means
 * sound on, 1 means off.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class OptionsScript : MonoBehaviour
{
	public Texture2D backdrop;

	public GUISkin gSkin;

	/// <summary>
	/// Starts from MainMenuScript.playSound, but Update overwrites it whenever count is 0 or 1.
	/// </summary>
	public static bool enableSound = MainMenuScript.playSound;

	private string soundText;

	private string soundOff;

	private string soundOn;

	private int counter;

	public virtual void Update()
	{
		this.soundOff = "Sound Off";
		this.soundOn = "Sound On";
		// Any other count leaves the label at Sound On and the flag unchanged.
		this.soundText = this.soundOn;
		if (MainMenuScript.count == 0)
		{
			this.soundText = this.soundOn;
			OptionsScript.enableSound = true;
			this.counter = MainMenuScript.count;
		}
		else if (MainMenuScript.count == 1)
		{
			this.soundText = this.soundOff;
			OptionsScript.enableSound = false;
			this.counter = MainMenuScript.count;
		}
	}

	public virtual void OnGUI()
	{
	}

	public virtual void Main()
	{
	}
}

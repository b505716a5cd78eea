/*
 * Keeps this object's audio volume at 0.4 while playSound is set and at 0 otherwise, rechecked
 * every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuSoundController : MonoBehaviour
{
	public virtual void Awake()
	{
		if (MainMenuScript.playSound) {
			this.audio.volume = 0.4f;
		}
		else {
			this.audio.volume = 0;
		}
	}
	
	public virtual void Update()
	{
		if (MainMenuScript.playSound) {
			this.audio.volume = 0.4f;
		}
		else {
			this.audio.volume = 0;
		}
	}
}

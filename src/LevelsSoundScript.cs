/*
 * Sets this scene's music volume from the global sound flag once and clears the per-level counters
 * on load. After that it accumulates level time and keeps collectables at zero while the player is
 * dead.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelsSoundScript : MonoBehaviour
{
	public virtual void Awake()
	{
		if (MainMenuScript.playSound) {
			this.audio.volume = 0.09037209f;
		}
		else {
			this.audio.volume = 0;
		}
		MainMenuScript.levelDeathCount = 0;
		MainMenuScript.levelTime = 0;
		MainMenuScript.levelCollectables = 0;
	}
	
	public virtual void Update()
	{
		if (PlatformerController.playerDead) {
			MainMenuScript.levelCollectables = 0;
		}
		MainMenuScript.levelTime += Time.deltaTime;
	}
}

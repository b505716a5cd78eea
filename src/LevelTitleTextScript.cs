/*
 * Paints this object's material black once, when it wakes.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelTitleTextScript : MonoBehaviour
{
	public virtual void Awake()
	{
		this.renderer.material.color = new Color(0, 0, 0);
	}
}

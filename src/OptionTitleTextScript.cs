/*
 * Sets this object's material color to pure blue once, on Awake.
 */
using System;
using UnityEngine;

[Serializable]
public class OptionTitleTextScript : MonoBehaviour
{
	public virtual void Awake()
	{
		base.renderer.material.color = new Color(0f, 0f, 1f);
	}

	public virtual void Main()
	{
	}
}

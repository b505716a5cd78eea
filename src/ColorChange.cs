/*
 * Turns this object's material red whenever a trigger contact begins.
 */
using System;
using UnityEngine;

[Serializable]
public class ColorChange : MonoBehaviour
{
	public virtual void OnTriggerEnter()
	{
		base.renderer.material.color = Color.red;
	}

	public virtual void Main()
	{
	}
}

/*
 * Tints itself blue and loads build index 1 when an object tagged "Player Controller" enters its
 * trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class leveloptionsScript : MonoBehaviour
{
	public virtual void Awake()
	{
		this.renderer.material.color = new Color(0, 0, 1);
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player Controller") {
			Application.LoadLevel(1);
		}
	}
}

/*
 * Tints itself green and loads build index 10 when an object tagged "Player Controller" enters its
 * trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class levelNum8Script : MonoBehaviour
{
	public virtual void Awake()
	{
		this.renderer.material.color = new Color(0.1f, 1, 0);
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player Controller") {
			Application.LoadLevel(10);
		}
	}
}

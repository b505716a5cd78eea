/*
 * Tints this object's material pure green once, when the component awakes.
 */
using UnityEngine;

public class pritanexBrisanixTextScirpt : MonoBehaviour {
	
	public void Awake () {
	  renderer.material.color = new Color(0, 1.0f, 0.0f);
	}
}

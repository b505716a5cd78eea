/*
 * Tints this object's material bright green once, when the component awakes.
 */
using UnityEngine;

public class instructionTitleTextScript : MonoBehaviour {
	

	public void Awake () {
	  renderer.material.color = new Color(.1f, 1.0f, 0.0f);
	}
}

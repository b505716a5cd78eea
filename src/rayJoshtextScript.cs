/*
 * Tints this object's material pure red once, when the component awakes.
 */
using UnityEngine;

public class rayJoshtextScript : MonoBehaviour {
	
	public void Awake () {
	  renderer.material.color = new Color(1, 0.0f, 0.0f);
	}
}

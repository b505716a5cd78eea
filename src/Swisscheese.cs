/*
 * Eases the parent object's colour toward the player's current colour after paint or the player
 * touches this trigger. OnTriggerEnter captures PlatformerController.curColor as the target and
 * starts easing. Update steps each channel toward that target. Once all three channels are within
 * colorRange, it stops easing, takes a fresh target and shrinks the box collider to zero. While
 * the colour is out of range, the collider is held at .198 on each side.
 */
using UnityEngine;

public class swissCheese : MonoBehaviour {
	public BoxCollider sirCollider; //self collider for bleed area
	public GameObject prnt; //Object that uses this script
	/// <summary>
	/// This is the change per second on each channel. At .01, a channel needs 90 seconds to go from
	/// 1.0 to within the default .1 of 0.
	/// </summary>
	public float bleedSpeed = .01f; //How fast the color speeds up or slows down
	public float colorRange = .1f; //How close it is to the original comparison color
	private bool letsPaint; //On while it fixes it's color
	private Color oColor; //Comparison color for some comparison
	private Color pColor;
	private Vector3 startPos;
	
	public void Update () {
	if (letsPaint == true) {
		if (prnt.renderer.material.color.r > oColor.r) {
			Color c = prnt.renderer.material.color;
			c.r = prnt.renderer.material.color.r - bleedSpeed * Time.deltaTime;
			prnt.renderer.material.color = c;
		} else if (prnt.renderer.material.color.r < oColor.r) {
			Color c = prnt.renderer.material.color;
			c.r = prnt.renderer.material.color.r + bleedSpeed * Time.deltaTime;
			prnt.renderer.material.color = c;
		}
		if (prnt.renderer.material.color.g > oColor.g) {
			Color c = prnt.renderer.material.color;
			c.g = prnt.renderer.material.color.g - bleedSpeed * Time.deltaTime;
			prnt.renderer.material.color = c;
		} else if (prnt.renderer.material.color.g < oColor.g) {
			Color c = prnt.renderer.material.color;
			c.g = prnt.renderer.material.color.g + bleedSpeed * Time.deltaTime;
			prnt.renderer.material.color = c;
		}
		if (prnt.renderer.material.color.b > oColor.b) {
			Color c = prnt.renderer.material.color;
			c.b = prnt.renderer.material.color.b - bleedSpeed * Time.deltaTime;
			prnt.renderer.material.color = c;
		} else if (prnt.renderer.material.color.b < oColor.b) {
			Color c = prnt.renderer.material.color;
			c.b = prnt.renderer.material.color.b + bleedSpeed * Time.deltaTime;
			prnt.renderer.material.color = c;
		}
	}
		
	
		// This check runs even when not easing. Whenever the colour is out of range, the collider
		// stays full size, so a new touch can start easing again.
		if (prnt.renderer.material.color.r <= oColor.r + colorRange && prnt.renderer.material.color.r >= oColor.r - colorRange &&
		prnt.renderer.material.color.g <= oColor.g + colorRange && prnt.renderer.material.color.g >= oColor.g - colorRange &&
		prnt.renderer.material.color.b <= oColor.b + colorRange && prnt.renderer.material.color.b >= oColor.b - colorRange) {
			oColor = PlatformerController.curColor;
			((BoxCollider)sirCollider.collider).size = new Vector3(0,0,0);
			letsPaint = false;
		} else { ((BoxCollider)sirCollider.collider).size = new Vector3(.198f,.198f,.198f); }
	
	
	}
	public void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "Paint" || other.gameObject.tag == "Player Controller") {
			// Touches are ignored while easing, so the target stays fixed until the colour
			// arrives.
			if (letsPaint != true) {
				oColor = PlatformerController.curColor;
				letsPaint = true;
			}
		}
	}
}

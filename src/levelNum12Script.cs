/*
 * Tints this object green and loads scene index 14 when the player enters its trigger.
 */
using UnityEngine;

[System.Serializable()]
public class levelNum12Script : MonoBehaviour {
    public levelNum12Script() { }
    public virtual void Awake() { renderer.material.color = new Color(0.1f, 1, 0); }
    public virtual void OnTriggerEnter(Collider other) {
    // The tag match is exact and case-sensitive, so other colliders trigger nothing.
    if (other.gameObject.tag == "Player Controller") Application.LoadLevel(14);
    }
    public virtual void Main() { }
}

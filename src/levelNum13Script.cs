/*
 * Tints this object green and loads scene index 15 when the player enters its trigger.
 */
using UnityEngine;

[System.Serializable()]
public class levelNum13Script : MonoBehaviour {
    public levelNum13Script() { }
    /// <summary>
    /// Color channels are 0–1 floats: red 0.1, green 1, blue 0.
    /// </summary>
    public virtual void Awake() { renderer.material.color = new Color(0.1f, 1, 0); }
    public virtual void OnTriggerEnter(Collider other) {
    if (other.gameObject.tag == "Player Controller") Application.LoadLevel(15);
    }
    public virtual void Main() { }
}

/*
 * Tints this object green and loads scene index 17 when the player enters its trigger.
 */
using UnityEngine;

[System.Serializable()]
public class levelNum15Script : MonoBehaviour {
    public levelNum15Script() { }
    public virtual void Awake() { renderer.material.color = new Color(0.1f, 1, 0); }
    /// <summary>
    /// Trigger enter events require a trigger collider on this object.
    /// </summary>
    public virtual void OnTriggerEnter(Collider other) {
    if (other.gameObject.tag == "Player Controller") Application.LoadLevel(17);
    }
    public virtual void Main() { }
}

/*
 * Tints this object green and loads scene index 16 when the player enters its trigger.
 */
using UnityEngine;

[System.Serializable()]
public class levelNum14Script : MonoBehaviour {
    public levelNum14Script() { }
    public virtual void Awake() { renderer.material.color = new Color(0.1f, 1, 0); }
    public virtual void OnTriggerEnter(Collider other) {
    // The scene is chosen by its build index, so reordering the build settings list changes which
    // scene loads.
    if (other.gameObject.tag == "Player Controller") Application.LoadLevel(16);
    }
    public virtual void Main() { }
}

/*
 * Turns this object's material blue and loads scene index 0 when the player enters its trigger.
 */
using UnityEngine;

[System.Serializable()]
public class levelMenuScript : MonoBehaviour {
    public levelMenuScript() { }
    public virtual void Awake() { renderer.material.color = new Color(0, 0, 1); }
    public virtual void OnTriggerEnter(Collider other) {
    // Only the exact tag string counts; any other collider passes through with no effect.
    if (other.gameObject.tag == "Player Controller") Application.LoadLevel(0);
    }
    public virtual void Main() { }
}

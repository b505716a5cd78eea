/*
 * Tints this object green when it wakes and loads scene index 13 when the player enters its
 * trigger.
 */
using UnityEngine;

[System.Serializable()]
public class levelNum11Script : MonoBehaviour {
    public levelNum11Script() { }
    public virtual void Update() { }
    public virtual void Awake() { renderer.material.color = new Color(0.1f, 1, 0); }
    public virtual void OnTriggerEnter(Collider other) {
    // A non-additive load, so the current scene is unloaded along with this object.
    if (other.gameObject.tag == "Player Controller") Application.LoadLevel(13);
    }
    public virtual void Main() { }
}

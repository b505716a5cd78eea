/*
 * Tints this object green when it wakes and loads scene index 12 when the player enters its
 * trigger.
 */
using UnityEngine;

[System.Serializable()]
public class levelNum10Script : MonoBehaviour {
    public levelNum10Script() { }
    public virtual void Awake() { renderer.material.color = new Color(0.1f, 1, 0); }
    public virtual void OnTriggerEnter(Collider other) {
    // The index follows the build settings list, where 0 is the first scene.
    if (other.gameObject.tag == "Player Controller") Application.LoadLevel(12);
    }
    public virtual void Main() { }
}

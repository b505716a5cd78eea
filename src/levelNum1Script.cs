/*
 * Tints this object green and loads scene index 3 when the player enters its trigger.
 */
using UnityEngine;

[System.Serializable()]
public class levelNum1Script : MonoBehaviour {
    public levelNum1Script() { }
    /// <summary>
    /// Setting the color in Awake tints the object before the first frame renders.
    /// </summary>
    public virtual void Awake() { renderer.material.color = new Color(0.1f, 1, 0); }
    public virtual void OnTriggerEnter(Collider other) {
    if (other.gameObject.tag == "Player Controller") Application.LoadLevel(3);
    }
    public virtual void Main() { }
}

/*
 * Handles a health pickup that bursts when the player controller touches it and then removes
 * itself. hide and show toggle only its visibility.
 */
using UnityEngine;

[System.Serializable]
public class healthPackScript : MonoBehaviour {
    public Transform explosion;
    public float healthAmount;
	
    public virtual void OnTriggerEnter (Collider other) {
        if (other.gameObject.tag == "Player Controller") {
            // The explosion prefab is placed at the pack's own position and rotation.
            Instantiate(explosion, transform.position, transform.rotation);
            renderer.material.color = Color.red;
            Vector3 pos = transform.position;
            pos.z = 5;
            transform.position = pos;
            // Unity destroys the object after the current frame's updates.
            Destroy(gameObject);
        }
    }
    
    public virtual void hide () {
        // Disabling the renderer does not disable the collider, so a hidden pack can still be
        // triggered.
        renderer.enabled = false;
    }
    
    public virtual void show () {
        renderer.enabled = true;
    }
}

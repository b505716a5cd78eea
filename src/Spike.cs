/*
 * Fades an object's colour back toward white at colorFadeSpeed per second for each channel.
 */
using UnityEngine;

[System.Serializable]
public class Spike : MonoBehaviour {
    public float colorFadeSpeed;
    
    public virtual void Update () {
        // One step can carry a channel past 1, e.g. 0.9 plus 1 × 0.2; after that it is no longer
        // below 1 and stops changing.
        if (gameObject.renderer.material.color.r < 1) {
            Color c = gameObject.renderer.material.color;
            c.r = gameObject.renderer.material.color.r + colorFadeSpeed*Time.deltaTime;
            gameObject.renderer.material.color = c;
        }
        if (gameObject.renderer.material.color.g < 1) {
            Color c = gameObject.renderer.material.color;
            c.g = gameObject.renderer.material.color.g + colorFadeSpeed*Time.deltaTime;
            gameObject.renderer.material.color = c;
        }
        if (gameObject.renderer.material.color.b < 1) {
            Color c = gameObject.renderer.material.color;
            c.b = gameObject.renderer.material.color.b + colorFadeSpeed*Time.deltaTime;
            gameObject.renderer.material.color = c;
        }
    }
}

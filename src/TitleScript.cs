/*
 * Sets a fixed RGB colour (1, 0.471, 0) on wake.
 */
using UnityEngine;

[System.Serializable]
public class TitleScript : MonoBehaviour {

    public virtual void Awake () {
        renderer.material.color = new Color(1, 0.471f, 0);
    }
}

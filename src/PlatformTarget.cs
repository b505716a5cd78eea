/*
 * Draws the named icon at this object's position in the editor scene view.
 */
using UnityEngine;

public class PlatformTarget : MonoBehaviour {
	void OnDrawGizmos (){
		Gizmos.DrawIcon (transform.position, "platformIcon.tif");
	}
}

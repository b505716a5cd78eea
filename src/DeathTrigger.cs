/*
 * Tells any object that enters this trigger to run OnDeath, if it has one.
 */
using UnityEngine;

public class DeathTrigger : MonoBehaviour {
	
	void OnTriggerEnter(Collider other) {
		other.gameObject.SendMessage("OnDeath", SendMessageOptions.DontRequireReceiver);
	}
}

using UnityEngine;

public class PlatformMover : MonoBehaviour {

	/// <summary>
	/// The platform will interpolate between these two.
	/// </summary>
	public GameObject targetA;
	public GameObject targetB;
	public float speed = 0.1f;
	public PlatformMover () {
		speed = 0.1f;
	}
	
	void  FixedUpdate () {
		// Weight eases from 1 (on targetA) to 0 (on targetB); speed 0.1 gives a 10-second round
		// trip.
		var dist = Mathf.Cos(Time.time*speed*2*Mathf.PI)*0.5f + 0.5f;

		gameObject.transform.position = (targetA.transform.position*dist) + targetB.transform.position*(1-dist);
	
	}
}

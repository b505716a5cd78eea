/*
 * Moves a spike in a straight line away from the block that spawned it. Awake turns the parent's z
 * rotation into a facing and a velocity, and Update adds that velocity each frame.
 */
using UnityEngine;

public class machineSpike : MonoBehaviour {
	public GameObject prnt;
	public float shootSpeed;
	private float vx;
	private float vy;
	
	/// <summary>
	/// Awake runs inside Instantiate, so prnt must be set on the prefab before the spike is
	/// created.
	/// </summary>
	public void Awake () {
		
	// Rounded so small float drift, such as 89.99 or 359.99, still matches a quarter turn; any
	// angle other than 0, 90, 180 or 270 leaves the spike still.
	float rt = Mathf.Round(prnt.gameObject.transform.localEulerAngles.z) % 360;
	Vector3 angles = gameObject.transform.localEulerAngles;

	 if (rt == 270) {
		gameObject.transform.localEulerAngles = new Vector3(angles.x, angles.y, 180);
		vx = 0;
		vy = -shootSpeed;
	 } else if (rt == 180) {
		gameObject.transform.localEulerAngles = new Vector3(angles.x, angles.y, 90);
		vx = -shootSpeed;
		vy = 0;
	 } else if (rt == 0) {
		gameObject.transform.localEulerAngles = new Vector3(angles.x, angles.y, 270);
	 	vx = shootSpeed;
	 	vy = 0;
	 } else if (rt == 90) {
		vx = 0;
		vy = shootSpeed;
	 }
	}
	
	public void Update () {
		
		// X and y move separately. For example, shootSpeed 10 at 0.02 s per frame moves the spike
		// 0.2 units.
		gameObject.transform.position = new Vector3(gameObject.transform.position.x+vx*Time.deltaTime, gameObject.transform.position.y, gameObject.transform.position.z);
		gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y+vy*Time.deltaTime, gameObject.transform.position.z);
	}
}

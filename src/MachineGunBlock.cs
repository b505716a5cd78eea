/*
 * Fires a copy of the spike prefab from this block every timer seconds. While
 * PlatformerController.playerDead is set, it returns the block to its start position and pushes it
 * to z = -10000.
 */
using UnityEngine;

public class machineGunBlock : MonoBehaviour {
	public float timer;
	public GameObject spike;
	private Vector3 startPos;
	private float timeLeft;
	
	public void Awake () {
		startPos = transform.position;
		timeLeft = 0;
	}
	
	public void Update () {

	if (PlatformerController.playerDead == true) {
		transform.position = startPos;
		gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, -10000);
	      } else {
		gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 0);
		
	}
	
	    // The firing frame adds no time, so a timer of 0 fires every other frame.
	    if (timeLeft <= timer) 
	       timeLeft += Time.deltaTime;
	    else {
		timeLeft = 0;
		// This is set on the prefab before Instantiate so that the copy already holds its launcher
		// when its own Awake reads it.
		spike.GetComponent<machineSpike>().prnt = gameObject;
		Instantiate(spike, gameObject.transform.position, Quaternion.identity);
	    }
	    
	    
	    
	}
}

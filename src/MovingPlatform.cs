/*
 * Slides a platform along x at platformSpeed units per second and reverses it when it touches a
 * "Cube" or "Spike". Its y stays fixed at the starting height. Its colour fades toward white each
 * frame and is pulled toward PlatformerController.curColor while paint or the player touches it.
 * While PlatformerController.playerDead is true it stops and is moved to z -10000.
 */
using UnityEngine;

public class MovingPlatform : MonoBehaviour {

	public int platformSpeed;
	public float colorShiftSpeed = 0.5f;
	Vector3 startPos;
	public virtual void Awake (){
		platformSpeed *= 1;
		startPos = transform.position;
	}
	
	public virtual void OnTriggerStay (Collider other){
		if(other.gameObject.tag == "Cube" || other.gameObject.tag == "Spike")
		{
			// Update subtracts the speed, so positive speed moves toward -x. A hit while positive
			// therefore means the obstacle is on the left: speed flips, and the platform's centre
			// is set half its width past the obstacle's right edge so they just touch.
			if(platformSpeed > 0)
			{
				platformSpeed *= -1;
				gameObject.transform.position = new Vector3(other.gameObject.collider.bounds.max.x+gameObject.collider.bounds.size.x/2, gameObject.transform.position.y, gameObject.transform.position.z);
			}
			else
			{
				platformSpeed *= -1;
				gameObject.transform.position = new Vector3(other.gameObject.collider.bounds.min.x-gameObject.collider.bounds.size.x/2, gameObject.transform.position.y, gameObject.transform.position.z);
			}
		}
		// Each channel moves colorShiftSpeed toward the player's colour, and no further than it.
		if(other.gameObject.tag == "Paint" || other.gameObject.tag == "Player Controller")
		{
			// For example, with r 0.9, target 0.2 and speed 0.5, r drops to 0.4, and the next call
			// lands exactly on 0.2.
			if(gameObject.renderer.material.color.r > PlatformerController.curColor.r)
				gameObject.renderer.material.color -= new Color(Mathf.Min(colorShiftSpeed, gameObject.renderer.material.color.r - PlatformerController.curColor.r), 0, 0, 0);
			else if(gameObject.renderer.material.color.r < PlatformerController.curColor.r)
				gameObject.renderer.material.color += new Color(Mathf.Min(colorShiftSpeed, PlatformerController.curColor.r - gameObject.renderer.material.color.r), 0, 0, 0);
			if(gameObject.renderer.material.color.g > PlatformerController.curColor.g)
				gameObject.renderer.material.color -= new Color(0, Mathf.Min(colorShiftSpeed, gameObject.renderer.material.color.g - PlatformerController.curColor.g), 0, 0);
			else if(gameObject.renderer.material.color.g < PlatformerController.curColor.g)
				gameObject.renderer.material.color += new Color(0, Mathf.Min(colorShiftSpeed, PlatformerController.curColor.g - gameObject.renderer.material.color.g), 0, 0);
			if(gameObject.renderer.material.color.b > PlatformerController.curColor.b)
				gameObject.renderer.material.color -= new Color(0, 0, Mathf.Min(colorShiftSpeed, gameObject.renderer.material.color.b - PlatformerController.curColor.b), 0);
			else if(gameObject.renderer.material.color.b < PlatformerController.curColor.b)
				gameObject.renderer.material.color += new Color(0, 0, Mathf.Min(colorShiftSpeed, PlatformerController.curColor.b - gameObject.renderer.material.color.b), 0);
		}
	}
	
	public virtual void Update (){
		// Each channel below 1 gains 0.01 per frame, so a channel at 0.4 returns to 1 after about
		// 60 untouched frames.
		if(renderer.material.color.r < 1)
			renderer.material.color += new Color(0.01f, 0, 0, 0);
		if(renderer.material.color.g < 1)
			renderer.material.color += new Color(0, 0.01f, 0, 0);
		if(renderer.material.color.b < 1)
			renderer.material.color += new Color(0, 0, 0.01f, 0);

		// While the player is dead, the x step below is also skipped; once alive, the platform
		// returns to z 0 and resumes.
		if( PlatformerController.playerDead == true ) 
			gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, -10000);
		else
			gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 0);

		if(PlatformerController.playerDead == false )
			gameObject.transform.position = new Vector3(gameObject.transform.position.x-platformSpeed*Time.deltaTime, gameObject.transform.position.y, gameObject.transform.position.z);

		// Restores the starting y every frame, undoing any vertical change since the last one.
		transform.position = new Vector3(transform.position.x, startPos.y, transform.position.z);
	}
}

/*
 * A paint blob that flies out in a random direction, shrinks, and recolours what it lands on. When
 * the blob is created, Awake gives it a random velocity and raises it slightly. It then takes the
 * shared static trailColor for itself and its trail, darkens each nonzero channel by tint, and
 * applies a uniform scale of size. While dontMove is false, Update moves the blob by its velocity,
 * shrinks every axis and pulls vy down by gravity. OnTriggerStay steps the colour of touched
 * "Cube", "Spike" or "Moving" objects toward trailColor. Only a Cube contact sets dontMove, which
 * freezes the blob for good.
 */
using System;
using UnityEngine;

[Serializable]
public class Explodee : MonoBehaviour
{
	/// <summary>
	/// Per-second rate at which a touched object's channels move toward trailColor; e.g. 0.1 at 60
	/// frames per second is about 0.0017 per frame.
	/// </summary>
	public float	colorShiftSpeed = 0.1f;
	/// <summary>
	/// Subtracted from each scale axis per second in Update.
	/// </summary>
	public float shrinkSpeed = 0.001f;
	/// <summary>
	/// Uniform scale set on all three axes in Awake.
	/// </summary>
	public float size;
	/// <summary>
	/// Horizontal speed is drawn from -splashWidth to splashWidth.
	/// </summary>
	public float splashWidth;
	public float splashMaxHeight;
	public float splashMinHeight;
	
	
	public float	tint;		  //Tint - How much the colour combo should be transparent 
	public float	gravity;	 //How much to pull down with the force of... gravity.
	/// <summary>
	/// Its material gets the same tinted trailColor as the blob itself.
	/// </summary>
	public TrailRenderer trail;
	
	private float	vx;		  //x velocity
	private float	vy;		  //y velocity
	private float 	acc;		//acceleration
	
	private float	life;
	private float	lifeCnt;
	private GameObject	player;
	
	
	/// <summary>
	/// Set true on the first Cube contact and never cleared in this class; it stops movement,
	/// shrinking, gravity and any further colour shifting.
	/// </summary>
	private bool dontMove=false;
	
	private Color subColor;
	/// <summary>
	/// Static, so every blob shares it. Awake reads it, so it must hold the wanted colour before a
	/// blob is instantiated. OnTriggerStay uses it as the target colour.
	/// </summary>
	public static Color trailColor;
	
	
	//Function that gets run on the waking of this object (sort of like "on creation")
	//pretty much sets values to be translated in the program eventually
	// look at script on explode prefab in editor to see what a lot of these variables actually are.
	public void Awake()
	{
		vx = UnityEngine.Random.Range(-splashWidth, splashWidth);
		// The range is symmetric, so a blob may start out moving downward.
		vy = UnityEngine.Random.Range(-(splashMaxHeight),splashMaxHeight);
		
		transform.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);

	    // Blob and trail both start from the untinted shared colour; the channel steps below
	    // darken each one separately.
	    renderer.material.color = trailColor;
        trail.material.color = trailColor;
	    
	    // Only channels above 0 are reduced by tint. For example, trailColor (1, 0.5, 0) with tint
	    // 0.2 becomes (0.8, 0.3, 0).
	    if(renderer.material.color.r > 0)
	    {
	    	Color color = renderer.material.color;
	    	color.r = renderer.material.color.r - tint;
	    	renderer.material.color = color;
	    }
    
	    if(renderer.material.color.g > 0)
	    {
	    	Color color = renderer.material.color;
	    	color.g = renderer.material.color.g - tint;
	    	renderer.material.color = color;
	    }
	    
	   	if(renderer.material.color.b > 0)
	   	{
	    	Color color = renderer.material.color;
	    	color.b = renderer.material.color.b - tint;
	    	renderer.material.color = color;
	   	}
	   
	   	
		// The trail material gets the same per-channel darkening as the blob.
		if(trail.material.color.r > 0)
		{
	    	Color color = trail.material.color;
	    	color.r = trail.material.color.r - tint;
	    	trail.material.color = color;
		}
		
		if(trail.material.color.g > 0)
		{
	    	Color color = trail.material.color;
	    	color.g = trail.material.color.g - tint;
	    	trail.material.color = color;
		}
	    
	    if(trail.material.color.b > 0)
	    {
	    	Color color = trail.material.color;
	    	color.b = trail.material.color.b - tint;
	    	trail.material.color = color;
	    }
	    	
	   	// Three separate writes replace x, then y, then z with size, giving a uniform scale.
	   	transform.localScale = new Vector3(size, transform.localScale.y, transform.localScale.z);
		transform.localScale = new Vector3(transform.localScale.x, size, transform.localScale.z);
		transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, size);
	    	
		// The complement of the untinted trailColor; e.g. (1, 0.5, 0) gives (0, 0.5, 1).
		subColor = new Color (1-trailColor.r,1-trailColor.g,1-trailColor.b);

	}
	 
	public void Update() 
	{
		if(dontMove == false)
		{
		  // Scaling by deltaTime makes vx a speed in units per second, independent of frame rate.
		  gameObject.transform.position = new Vector3(gameObject.transform.position.x + vx * Time.deltaTime, gameObject.transform.position.y, gameObject.transform.position.z);	
		  gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + vy * Time.deltaTime, gameObject.transform.position.z);
		  
			// All axes lose the same amount each frame; e.g. size 1 with shrinkSpeed 0.001 takes
			// 1000 seconds to reach zero.
			transform.localScale = new Vector3(transform.localScale.x- shrinkSpeed * Time.deltaTime, transform.localScale.y, transform.localScale.z);
			
	    	transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y- shrinkSpeed * Time.deltaTime, transform.localScale.z);
	    	
	    	transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, transform.localScale.z- shrinkSpeed * Time.deltaTime);
	    	
	    	// The axes start equal and shrink equally, so checking x alone decides when the whole
	    	// scale is clamped to zero.
	    	if(transform.localScale.x < 0)
		  	{
		  		transform.localScale = Vector3.zero;
		  	}
		  	
		   // Gravity changes vy after this frame's move, so the new speed first shows on the next
		   // frame.
		   vy -= gravity * Time.deltaTime;
		}
	}
	
	//OntriggerStay() function. Changes color of other objects.
	//It also stops its own movement
	public void OnTriggerStay(Collider other)
	{
		if(other.gameObject.tag =="Cube")
		{
			// dontMove is set true right after this block in the same call, so each blob shifts a
			// Cube's colour for one call only.
			if(dontMove == false)
			{
				// Each channel steps toward trailColor by colorShiftSpeed*deltaTime and is left
				// alone when equal. The step can pass the target, after which later calls step it
				// back.
				if( other.gameObject.renderer.material.color.r > trailColor.r)
			{
					Color color = other.gameObject.renderer.material.color;
					color.r =  other.gameObject.renderer.material.color.r - colorShiftSpeed * Time.deltaTime;
					other.gameObject.renderer.material.color = color;
			}
				else if( other.gameObject.renderer.material.color.r < trailColor.r)
			{
				Color color = other.gameObject.renderer.material.color;
				color.r = other.gameObject.renderer.material.color.r + colorShiftSpeed * Time.deltaTime;
				other.gameObject.renderer.material.color = color;
			}
			
			if(other.gameObject.renderer.material.color.g > trailColor.g)
			{
				Color color = other.gameObject.renderer.material.color;
				color.g = other.gameObject.renderer.material.color.g - colorShiftSpeed * Time.deltaTime;
				other.gameObject.renderer.material.color = color;
			}	
			else if( other.gameObject.renderer.material.color.g < trailColor.g)
			{
				Color color = other.gameObject.renderer.material.color;
				color.g = other.gameObject.renderer.material.color.g + colorShiftSpeed * Time.deltaTime;
				other.gameObject.renderer.material.color = color;
			}
			
			if(other.gameObject.renderer.material.color.b > trailColor.b)
			{
				Color color = other.gameObject.renderer.material.color;
				color.b = other.gameObject.renderer.material.color.b - colorShiftSpeed * Time.deltaTime;
				other.gameObject.renderer.material.color = color;
			}
			else if( other.gameObject.renderer.material.color.b < trailColor.b)
			{
				Color color = other.gameObject.renderer.material.color;
				color.b = other.gameObject.renderer.material.color.b + colorShiftSpeed * Time.deltaTime;
				other.gameObject.renderer.material.color = color;
			}
				
			}
			
			dontMove = true;
		}
		

		// Same colour shift as for a Cube, but dontMove is not set. The shift therefore repeats on
		// every call while the blob stays in contact and keeps moving.
		if(other.gameObject.tag =="Spike" || other.gameObject.tag == "Moving")
		{

				// A blob already frozen on a Cube no longer recolours these objects.
				if(dontMove == false)
				{
					if( other.gameObject.renderer.material.color.r > trailColor.r)
				{
						Color color = other.gameObject.renderer.material.color;
						color.r =  other.gameObject.renderer.material.color.r - colorShiftSpeed * Time.deltaTime;
						other.gameObject.renderer.material.color = color;
				}
					else if( other.gameObject.renderer.material.color.r < trailColor.r)
				{
					Color color = other.gameObject.renderer.material.color;
					color.r = other.gameObject.renderer.material.color.r + colorShiftSpeed * Time.deltaTime;
					other.gameObject.renderer.material.color = color;
				}
				
				if(other.gameObject.renderer.material.color.g > trailColor.g)
				{
					Color color = other.gameObject.renderer.material.color;
					color.g = other.gameObject.renderer.material.color.g - colorShiftSpeed * Time.deltaTime;
					other.gameObject.renderer.material.color = color;
				}	
				else if( other.gameObject.renderer.material.color.g < trailColor.g)
				{
					Color color = other.gameObject.renderer.material.color;
					color.g = other.gameObject.renderer.material.color.g + colorShiftSpeed * Time.deltaTime;
					other.gameObject.renderer.material.color = color;
				}
				
				if(other.gameObject.renderer.material.color.b > trailColor.b)
				{
					Color color = other.gameObject.renderer.material.color;
					color.b = other.gameObject.renderer.material.color.b - colorShiftSpeed * Time.deltaTime;
					other.gameObject.renderer.material.color = color;
				}
				else if( other.gameObject.renderer.material.color.b < trailColor.b)
				{
					Color color = other.gameObject.renderer.material.color;
					color.b = other.gameObject.renderer.material.color.b + colorShiftSpeed * Time.deltaTime;
					other.gameObject.renderer.material.color = color;
				}
					
				}

		}
		
	
	}


}

/*
 * Moves a paint droplet ballistically, shrinking it until it disappears, and recolors the tagged
 * blocks it touches toward its own paint color. Awake picks a random velocity, copies
 * Explodee.trailColor and sets a uniform scale of size; Update applies velocity and gravity,
 * shrinks every axis by shrinkSpeed per second and destroys the droplet once x scale is 0 or less.
 * On contact, OnTriggerStay raises the shrink rate and sets a small velocity toward the touched
 * object.
 */
using System;
using UnityEngine;

[Serializable]
public class d : MonoBehaviour
{
	/// <summary>
	/// Starting uniform scale; with shrinkSpeed 0.5 and size 1 the droplet lasts about 2 seconds
	/// without contact.
	/// </summary>
	public float size;

	public float shrinkSpeed;

	public float splashWidth;

	public float splashMaxHeight;

	public float splashMinHeight;

	public float gravity;

	public float colorShiftSpeed;

	public float shrinkOnHit;

	private float vx;

	private float vy;

	private float acc;

	private float life;

	private float lifeCnt;

	private GameObject player;

	private Color paintColor;

	private Color subColor;

	private Transform sticker;

	private bool stuck;

	public d()
	{
		this.colorShiftSpeed = 0.01f;
		this.shrinkOnHit = 1f;
	}

	public virtual void Awake()
	{
		// Float Range, so each speed falls anywhere within plus or minus the given spread.
		this.vx = UnityEngine.Random.Range(-this.splashWidth, this.splashWidth);
		this.vy = UnityEngine.Random.Range(-this.splashMaxHeight, this.splashMaxHeight);
		this.gameObject.transform.position = this.gameObject.transform.position + new Vector3(0f, 0.2f, 0f);
		this.paintColor = Explodee.trailColor;
		this.gameObject.renderer.material.color = this.paintColor;
		Vector3 scale = this.gameObject.transform.localScale;
		scale.x = this.size;
		this.gameObject.transform.localScale = scale;
		scale = this.gameObject.transform.localScale;
		scale.y = this.size;
		this.gameObject.transform.localScale = scale;
		scale = this.gameObject.transform.localScale;
		scale.z = this.size;
		this.gameObject.transform.localScale = scale;
		this.subColor = new Color(1f - this.paintColor.r, 1f - this.paintColor.g, 1f - this.paintColor.b);
	}

	public virtual void Update()
	{
		// Position moves before gravity changes vy, so each frame uses the previous vertical
		// speed; a negative gravity pulls down.
		this.gameObject.transform.position = this.gameObject.transform.position + new Vector3(this.vx * Time.deltaTime, 0f, 0f);
		this.gameObject.transform.position = this.gameObject.transform.position + new Vector3(0f, this.vy * Time.deltaTime, 0f);
		this.vy += this.gravity * Time.deltaTime;
		this.gameObject.transform.localScale = this.gameObject.transform.localScale - new Vector3(this.shrinkSpeed * Time.deltaTime, 0f, 0f);
		this.gameObject.transform.localScale = this.gameObject.transform.localScale - new Vector3(0f, this.shrinkSpeed * Time.deltaTime, 0f);
		this.gameObject.transform.localScale = this.gameObject.transform.localScale - new Vector3(0f, 0f, this.shrinkSpeed * Time.deltaTime);
		// Only x is checked; all three axes shrink by the same amount, so equal axes reach zero
		// together.
		if (this.gameObject.transform.localScale.x <= 0f)
		{
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}

	public virtual void OnTriggerStay(Collider other)
	{
		// Only objects tagged Cube, Spike or Moving are painted and make the droplet react.
		if (other.gameObject.tag == "Cube" || other.gameObject.tag == "Spike" || other.gameObject.tag == "Moving")
		{
			// Each channel steps toward the paint color independently by colorShiftSpeed per
			// second; at the default 0.01 a channel needs about 100 seconds of contact to go from
			// 0 to 1. Alpha is untouched.
			if (other.gameObject.renderer.material.color.r > this.paintColor.r)
			{
				other.gameObject.renderer.material.color = other.gameObject.renderer.material.color + new Color(-this.colorShiftSpeed * Time.deltaTime, 0f, 0f, 0f);
			}
			else if (other.gameObject.renderer.material.color.r < this.paintColor.r)
			{
				other.gameObject.renderer.material.color = other.gameObject.renderer.material.color + new Color(this.colorShiftSpeed * Time.deltaTime, 0f, 0f, 0f);
			}
			if (other.gameObject.renderer.material.color.g > this.paintColor.g)
			{
				other.gameObject.renderer.material.color = other.gameObject.renderer.material.color + new Color(0f, -this.colorShiftSpeed * Time.deltaTime, 0f, 0f);
			}
			else if (other.gameObject.renderer.material.color.g < this.paintColor.g)
			{
				other.gameObject.renderer.material.color = other.gameObject.renderer.material.color + new Color(0f, this.colorShiftSpeed * Time.deltaTime, 0f, 0f);
			}
			if (other.gameObject.renderer.material.color.b > this.paintColor.b)
			{
				other.gameObject.renderer.material.color = other.gameObject.renderer.material.color + new Color(0f, 0f, -this.colorShiftSpeed * Time.deltaTime, 0f);
			}
			else if (other.gameObject.renderer.material.color.b < this.paintColor.b)
			{
				other.gameObject.renderer.material.color = other.gameObject.renderer.material.color + new Color(0f, 0f, this.colorShiftSpeed * Time.deltaTime, 0f);
			}
			// An extra shrink on top of Update's, at the old rate; shrinkOnHit takes over from the
			// next frame.
			this.gameObject.transform.localScale = this.gameObject.transform.localScale - new Vector3(this.shrinkSpeed * Time.deltaTime, 0f, 0f);
			this.gameObject.transform.localScale = this.gameObject.transform.localScale - new Vector3(0f, this.shrinkSpeed * Time.deltaTime, 0f);
			this.gameObject.transform.localScale = this.gameObject.transform.localScale - new Vector3(0f, 0f, this.shrinkSpeed * Time.deltaTime);
			this.sticker = other.transform;
			this.stuck = true;
			if (this.stuck)
			{
				this.shrinkSpeed = this.shrinkOnHit;
				// Points the velocity at the touched object's pivot: if it lies to the left, vx
				// becomes -0.5, otherwise 0.5, and y works the same way; Update keeps adding
				// gravity to vy.
				if (this.sticker.position.x < this.gameObject.transform.position.x)
				{
					this.vx = -0.5f;
				}
				else
				{
					this.vx = 0.5f;
				}
				if (this.sticker.position.y > this.gameObject.transform.position.y)
				{
					this.vy = 0.5f;
				}
				else
				{
					this.vy = -0.5f;
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}

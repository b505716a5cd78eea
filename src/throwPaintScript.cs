/*
 * Moves a thrown paint blob along an arc and bursts it into splats when it touches level geometry.
 * Awake fixes the launch velocity from the direction held at spawn and the player's current
 * velocity, and takes its color from the shared trail color. Update integrates that velocity each
 * frame. OnTriggerStay tints spikes or moving objects, spawns splats through createExplosion and
 * destroys the blob.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class throwPaintScript : MonoBehaviour
{
	public float paintBlobYHeight;
	public float paintBlobXSpeed;
	public float paintBlobXHeight;
	public GameObject splatBlob;
	public float rndRange;

	public float gravity;

	/// <summary>
	/// These are held as object, so every arithmetic use goes through the Boo runtime's dynamic
	/// operators and is unboxed back to float.
	/// </summary>
	private object amtToMove;

	private object amtHeight;

	private Color paintColor;

	private Color subColor;

	public throwPaintScript()
	{
		paintBlobYHeight = 5f;
		paintBlobXSpeed = 5f;
		paintBlobXHeight = 5f;
		gravity = 3;
	}

	public virtual void Awake()
	{
		// Keys are checked in the priority order up, down, right, left. Up throws with the
		// player's vertical speed plus paintBlobYHeight and a random horizontal speed within
		// rndRange of the player's.
		if (Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.JoystickButton3))
		{
			amtHeight = PlatformerController.PlayerVelocity.y + paintBlobYHeight;
			amtToMove = UnityEngine.Random.Range(PlatformerController.PlayerVelocity.x - rndRange, PlatformerController.PlayerVelocity.x + rndRange);
		}
		else
		{
			if (Input.GetKey(KeyCode.DownArrow) || Input.GetKey(KeyCode.JoystickButton0))
			{
				amtHeight = PlatformerController.PlayerVelocity.y - paintBlobYHeight;
				amtToMove = UnityEngine.Random.Range(-rndRange, rndRange);
			}
			else
			{
				if (Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.JoystickButton1))
				{
					amtHeight = UnityEngine.Random.Range(paintBlobXHeight - rndRange, paintBlobXHeight + rndRange);
					amtToMove = PlatformerController.PlayerVelocity.x + paintBlobXSpeed;
				}
				else
				{
					if (Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.JoystickButton2))
					{
						amtHeight = UnityEngine.Random.Range(paintBlobXHeight - rndRange, paintBlobXHeight + rndRange);
						amtToMove = PlatformerController.PlayerVelocity.x - paintBlobXSpeed;
					}
				}
			}
		}
		paintColor = Explodee.trailColor;
		renderer.material.color = paintColor;
		// This is the complement of the paint color; for paint (1, 0.2, 0) it is (0, 0.8, 1).
		subColor = new Color(1 - paintColor.r, 1 - paintColor.g, 1 - paintColor.b);
	}

	public virtual void Update()
	{
		Vector3 position = gameObject.transform.position;
		position.x = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", gameObject.transform.position.x, RuntimeServices.InvokeBinaryOperator("op_Multiply", amtToMove, Time.deltaTime)));
		gameObject.transform.position = position;
		position = gameObject.transform.position;
		position.y = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", gameObject.transform.position.y, RuntimeServices.InvokeBinaryOperator("op_Multiply", amtHeight, Time.deltaTime)));
		gameObject.transform.position = position;
		// Speeds are per second and scaled by deltaTime, and the vertical speed then changes by
		// gravity * deltaTime each frame.
		amtHeight = RuntimeServices.InvokeBinaryOperator("op_Addition", amtHeight, gravity * Time.deltaTime);
	}

	public virtual void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "Cube")
		{
			createExplosion(5);
			UnityEngine.Object.Destroy(gameObject);
		}
		if (other.gameObject.tag == "Spike" || other.gameObject.tag == "Moving")
		{
			// Half the complement gives a floor for each channel. For subColor (0, 0.8, 1) the
			// floors are 0, 0.4 and 0.5, and each channel above its floor drops by floor *
			// deltaTime.
			float r = subColor.r * 0.5f;
			float g = subColor.g * 0.5f;
			float b = subColor.b * 0.5f;
			if (other.renderer.material.color.r > r)
			{
				Color color = other.renderer.material.color;
				color.r = other.renderer.material.color.r - r * Time.deltaTime;
				other.renderer.material.color = color;
			}
			if (other.renderer.material.color.g > g)
			{
				Color color = other.renderer.material.color;
				color.g = other.renderer.material.color.g - g * Time.deltaTime;
				other.renderer.material.color = color;
			}
			if (other.renderer.material.color.b > b)
			{
				Color color = other.renderer.material.color;
				color.b = other.renderer.material.color.b - b * Time.deltaTime;
				other.renderer.material.color = color;
			}
			createExplosion(5);
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void createExplosion(int size)
	{
		int i = 0;
		while (i < size)
		{
			GameObject splat = (GameObject)UnityEngine.Object.Instantiate(splatBlob, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
			// Each splat is recorded in the player controller's shared blob list.
			PlatformerController.blobs.Add(splat);
			i++;
		}
	}

	public virtual void Main()
	{
	}
}

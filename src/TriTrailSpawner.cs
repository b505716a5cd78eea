/*
 * Each frame the player has moved, drops a trail copy at the player's x and y at depth 1 and
 * recolors the trail template. The color index starts at 3, green, and is rerolled every frame the
 * player is below y -5.
 */
using System;
using UnityEngine;

[Serializable]
public class TriTrailSpawner : MonoBehaviour
{
	public GameObject trail;

	private GameObject player;

	private Vector2 oldPos;

	private int switchColor;

	public virtual void Awake()
	{
		this.player = GameObject.FindGameObjectWithTag("Player");
		this.oldPos.x = this.player.transform.position.x;
		this.oldPos.y = this.player.transform.position.y;
		this.switchColor = 3;
	}

	public virtual void Update()
	{
		if (this.oldPos.x != this.player.transform.position.x || this.oldPos.y != this.player.transform.position.y)
		{
			Vector3 position = new Vector3(this.player.transform.position.x, this.player.transform.position.y, 1f);
			UnityEngine.Object.Instantiate(this.trail, position, Quaternion.identity);
			// The color goes on the template after this copy is made, so it shows on later copies
			// only.
			if (this.switchColor == 0)
			{
				this.trail.renderer.material.color = Color.blue;
			}
			else if (this.switchColor == 1)
			{
				this.trail.renderer.material.color = Color.red;
			}
			else if (this.switchColor == 2)
			{
				this.trail.renderer.material.color = Color.yellow;
			}
			else if (this.switchColor == 3)
			{
				this.trail.renderer.material.color = Color.green;
			}
			else if (this.switchColor == 4)
			{
				this.trail.renderer.material.color = Color.black;
			}
		}
		if (this.player.transform.position.y < -5f)
		{
			// Floor of a float Range from 0 to 5 gives 0 to 4; a rare result of exactly 5 matches
			// no branch and keeps the color.
			this.switchColor = (int)Mathf.Floor(UnityEngine.Random.Range(0f, 5f));
		}
		this.oldPos.x = this.player.transform.position.x;
		this.oldPos.y = this.player.transform.position.y;
	}

	public virtual void Main()
	{
	}
}

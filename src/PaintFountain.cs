/*
 * Spawns splatBlob copies at this object's x and y, at depth 0, on random frames unless
 * PlatformerController.fountainOff is set.
 */
using System;
using UnityEngine;

[Serializable]
public class PaintFountain : MonoBehaviour
{
	public GameObject splatBlob;

	public int dripProbability;

	public PaintFountain()
	{
		this.dripProbability = 5;
	}

	public virtual void Update()
	{
		// With 5, Floor gives 0 to 4 and the remainder by 4 is 0 for 0 and 4, so about 2 frames in
		// 5 spawn; at 1 the divisor is 0, the float remainder is NaN and nothing spawns.
		if (Mathf.Floor(UnityEngine.Random.Range(0f, this.dripProbability)) % (this.dripProbability - 1) == 0 && !PlatformerController.fountainOff)
		{
			UnityEngine.Object.Instantiate(this.splatBlob, new Vector3(this.transform.position.x, this.transform.position.y, 0f), Quaternion.identity);
		}
	}

	public virtual void Main()
	{
	}
}

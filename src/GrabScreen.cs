/*
 * Saves a numbered PNG screenshot under Assets/Resources each time F9 is pressed, numbering from
 * 1.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class GrabScreen : MonoBehaviour
{
	private int screenshotCount;

	public virtual void Awake()
	{
		this.screenshotCount = 0;
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown("f9"))
		{
			this.screenshotCount++;
			// With the count at 3 the path becomes Assets/Resources/screenshot3.png.
			Application.CaptureScreenshot(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Assets/Resources/screenshot", this.screenshotCount), ".png"));
		}
	}

	public virtual void Main()
	{
	}
}

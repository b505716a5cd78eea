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
			object obj = null;
			// The count is incremented before the name is built, so the first F9 press writes
			// screenshot1.png. It restarts at 0 on every Awake.
			this.screenshotCount = checked(this.screenshotCount + 1);
			obj = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Assets/Resources/screenshot", this.screenshotCount), ".png");
			object obj2 = obj;
			if (!(obj is string))
			{
				obj2 = RuntimeServices.Coerce(obj2, typeof(string));
			}
			Application.CaptureScreenshot((string)obj2);
		}
	}

	public virtual void Main()
	{
	}
}

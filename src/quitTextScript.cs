/*
 * Colors one text cube green while the shared menu icon is on this entry's row, using the y plus
 * offset minus one test, and blue otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class quitTextScript : MonoBehaviour
{
	public GameObject textCube;

	public virtual void Awake()
	{
		textCube.renderer.material.color = new Color(0, 0, 1);
	}

	public virtual void Update()
	{
		if (MoveWinInconScript.playerIconPos.y == transform.position.y + MoveWinInconScript.menuIconOffsetY - 1)
		{
			textCube.renderer.material.color = new Color(0, 1, 0);
		}
		else
		{
			textCube.renderer.material.color = new Color(0, 0, 1);
		}
	}

	public virtual void Main()
	{
	}
}

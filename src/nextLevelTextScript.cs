/*
 * Recolors two text cubes green while the shared menu icon sits on this entry's row and blue
 * otherwise, rechecked every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class nextLevelTextScript : MonoBehaviour
{
	public GameObject textCube;
	public GameObject leveltextCube;

	public virtual void Awake()
	{
		// Both cubes start blue, so the entry shows as unselected until the first Update runs its
		// check.
		textCube.renderer.material.color = new Color(0, 0, 1);
		leveltextCube.renderer.material.color = new Color(0, 0, 1);
	}

	public virtual void Update()
	{
		// This is an exact float match: with this object at y 3 and an offset of 2, the icon must
		// be at exactly y 4.
		if (MoveWinInconScript.playerIconPos.y == transform.position.y + MoveWinInconScript.menuIconOffsetY - 1)
		{
			textCube.renderer.material.color = new Color(0, 1, 0);
			leveltextCube.renderer.material.color = new Color(0, 1, 0);
		}
		else
		{
			textCube.renderer.material.color = new Color(0, 0, 1);
			leveltextCube.renderer.material.color = new Color(0, 0, 1);
		}
	}

	public virtual void Main()
	{
	}
}

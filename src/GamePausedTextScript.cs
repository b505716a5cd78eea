/*
 * Shows a green label while MainMenuScript.drawPauseMenu is true by placing it at a fixed x, and
 * otherwise parks it at x = 1000. Awake and Update apply the same rule, so the placement is right
 * from the first frame.
 */
using System;
using UnityEngine;

[Serializable]
public class GamePausedTextScript : MonoBehaviour
{
	
	public void Awake()
	{
		renderer.material.color = new Color(0.1F, 1, 0);
		
		
		if( MainMenuScript.drawPauseMenu == true  )
		{
		
		transform.position = new Vector3(-6.308852F, transform.position.y, transform.position.z);
		
		}
		
		else
		{
			transform.position = new Vector3(1000, transform.position.y, transform.position.z);
		}
		
	}
	

	
	public void Update () 
	{
		if( MainMenuScript.drawPauseMenu == true  )
		{
		
		transform.position = new Vector3(-6.308852F, transform.position.y, transform.position.z);
		
		}
		
		else
		{
			transform.position = new Vector3(1000, transform.position.y, transform.position.z);
		}
	
	}
}

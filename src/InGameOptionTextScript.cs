/*
 * An options entry highlighted red when moveCreditsIcon.playerIconPos.y matches optionCubeText's
 * height, and white otherwise. Unlike the other entries, createExplosion spawns its red blobs at
 * the icon's own position rather than at the text. amtToMove and amtHeight are recomputed each
 * frame from deltaTime.
 */
using UnityEngine;
using System;

[Serializable]
public class InGameOptionTextScript : MonoBehaviour
{


	public AudioClip sound;
	public int paintBlobSpeed;
	public float paintBlobHeight;
	public GameObject splatBlob;
	public GameObject optionCubeText;
	private float amtToMove;
	private float amtHeight;
			
	private Color paintColor;
			
	private Color subColor;
			
	public static int moveIcon;
	
	public void Awake()
	{
		renderer.material.color =  new Color(1, 1, 1);
	}
	
	
	public void Update()
	{
		amtHeight = paintBlobHeight * Time.deltaTime;
		amtToMove = paintBlobSpeed * Time.deltaTime;
		
		// The extra +1 sets the matching row. For example, optionCubeText at y 3 with
		// menuIconOffsetY 2 needs the icon at exactly 6.
		if( moveCreditsIcon.playerIconPos.y == optionCubeText.transform.position.y + moveCreditsIcon.menuIconOffsetY + 1) 	{
				renderer.material.color =  new Color(1, 0, 0);
		}
		else{
				renderer.material.color =  new Color(1, 1, 1);
		}

	}
	

	public void createExplosion(int size)
	{

		for(int i=0;i<size;i++)
		{
			// Blobs appear at the icon, 2 units lower on z, and take the same frame-based offset
			// on every iteration.
			GameObject newBlob = (GameObject)Instantiate(splatBlob, 
				new Vector3(
					moveCreditsIcon.playerIconPos.x, 
					moveCreditsIcon.playerIconPos.y, 
					moveCreditsIcon.playerIconPos.z - 2), 
				Quaternion.identity);
			newBlob.transform.position = new Vector3(newBlob.transform.position.x + amtToMove, newBlob.transform.position.y, newBlob.transform.position.z);
			newBlob.transform.position = new Vector3(newBlob.transform.position.x, newBlob.transform.position.y + amtHeight, newBlob.transform.position.z);
			
			newBlob.renderer.material.color = new Color(1, 0, 0);
		}	
	}
}

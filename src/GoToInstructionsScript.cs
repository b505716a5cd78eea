/*
 * A menu entry that turns green when the shared icon MoveIconScript.playerIconPos sits level with
 * it, and is white otherwise. createExplosion spawns size green copies of splatBlob above the
 * entry. Update recomputes amtToMove and amtHeight from each frame's deltaTime, so the spawn
 * offset depends on the latest frame's length.
 */
using UnityEngine;
using System;


[Serializable]
public class GoToInstructionsScript : MonoBehaviour
{
	public AudioClip sound;
	public int paintBlobSpeed;
			public float paintBlobHeight;
			public GameObject splatBlob;
			private float amtToMove;
			private float amtHeight;
			
			private Color paintColor;
			
			private Color subColor;
	
	public void Awake()
	{
		
		renderer.material.color =  new Color(1, 1, 1);
	}
	
	
	public void Update()
	{
		amtHeight = paintBlobHeight * Time.deltaTime;
		amtToMove = paintBlobSpeed * Time.deltaTime;


		
		
		// This is an exact float comparison. For example, entry y 10 with menuIconOffsetY 2
		// highlights only when the icon's y is exactly 8.
		if( MoveIconScript.playerIconPos.y == transform.position.y - MoveIconScript.menuIconOffsetY)
	{
				renderer.material.color =  new Color(0.1F, 1, 0);
		
	}
	
		else
	{
				renderer.material.color =  new Color(1, 1, 1);
		
	}

	}
	
	public void createExplosion(int size)
{

	for(int i=0;i<size;i++)
	{
	// Blobs spawn 30 units above the entry, shifted by instructionMenuIconOffsetX. amtToMove and
	// amtHeight are the same on every iteration, so all blobs land on one point.
	GameObject newBlob = (GameObject)Instantiate(splatBlob, new Vector3( transform.position.x + MoveIconScript.instructionMenuIconOffsetX, transform.position.y + 30, transform.position.z), Quaternion.identity);
		newBlob.transform.position = new Vector3(newBlob.transform.position.x + amtToMove, newBlob.transform.position.y, newBlob.transform.position.z);
		newBlob.transform.position = new Vector3(newBlob.transform.position.x, newBlob.transform.position.y + amtHeight, newBlob.transform.position.z);
		
		newBlob.renderer.material.color = new Color(0.1F, 1, 0);
	


	}
}

	
}

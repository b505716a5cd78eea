/*
 * An options menu entry that turns green when MoveIconScript.playerIconPos is level with it, and
 * is white otherwise. createExplosion spawns size green splatBlob copies above it. The spawn
 * offsets amtToMove and amtHeight are recomputed each frame from deltaTime.
 */
using UnityEngine;
using System;

[Serializable]
public class GoToOptions : MonoBehaviour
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


		
		
		// Unlike the instructions entry, the offset is added. For example, entry y 4 with
		// optionsMenuIconOffsety 2 needs the icon at exactly 6.
		if( MoveIconScript.playerIconPos.y == transform.position.y + MoveIconScript.optionsMenuIconOffsety)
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
	// Blobs spawn 45 units above, shifted by optionsMenuIconOffsetX; every iteration uses the same
	// position.
	GameObject newBlob = (GameObject)Instantiate(splatBlob, new Vector3( transform.position.x + MoveIconScript.optionsMenuIconOffsetX, transform.position.y + 45, transform.position.z), Quaternion.identity);
	newBlob.transform.position = new Vector3(newBlob.transform.position.x + amtToMove, newBlob.transform.position.y, newBlob.transform.position.z);
	newBlob.transform.position = new Vector3(newBlob.transform.position.x, newBlob.transform.position.y + amtHeight, newBlob.transform.position.z);
	
	newBlob.renderer.material.color = new Color(0.1F, 1, 0);
}		
}


		

}

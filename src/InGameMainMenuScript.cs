/*
 * A main-menu entry highlighted red when either the credits icon or the instructions icon sits
 * level with mainMenuCubeText, and white otherwise. Positions are read from mainMenuCubeText, not
 * from this object, so that field must be assigned. createExplosion spawns size red splatBlob
 * copies near that text. amtToMove and amtHeight are refreshed each frame from deltaTime.
 */
using UnityEngine;
using System;

[Serializable]
public class InGameMainMenuScript : MonoBehaviour
{
	public AudioClip sound;
	public int paintBlobSpeed;
			public float paintBlobHeight;
			public GameObject splatBlob;
	public GameObject mainMenuCubeText;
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
		
		
		// Each icon is checked against the text's y plus that icon script's own menuIconOffsetY,
		// using exact float equality.
		if( moveCreditsIcon.playerIconPos.y == mainMenuCubeText.transform.position.y +moveCreditsIcon.menuIconOffsetY  || MoveInstructionIconScript.playerIconPos.y == mainMenuCubeText.transform.position.y + MoveInstructionIconScript.menuIconOffsetY) {
				renderer.material.color =  new Color(1, 0, 0);
		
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
	// Blobs spawn 4 units above the text and 4 units lower on z than the text.
	GameObject newBlob = (GameObject)Instantiate(splatBlob, new Vector3(mainMenuCubeText.transform.position.x, mainMenuCubeText.transform.position.y + 4, mainMenuCubeText.transform.position.z - 4), Quaternion.identity);
	newBlob.transform.position = new Vector3(newBlob.transform.position.x + amtToMove, newBlob.transform.position.y, newBlob.transform.position.z);
	newBlob.transform.position = new Vector3(newBlob.transform.position.x, newBlob.transform.position.y + amtHeight, newBlob.transform.position.z);
	
	newBlob.renderer.material.color = new Color(1, 0, 0);
}	
	

}
}

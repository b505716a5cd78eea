/*
 * A pause-menu entry that is red normally and turns blue when MoveIconPausedScript.playerIconPos.y
 * is exactly 5. At that point it sets its static moveIcon to 1 and clears the moveIcon flags of
 * the quit and continue scripts. It is placed at a fixed x only while MainMenuScript.drawPauseMenu
 * is true, and otherwise parked at x = 1000. createExplosion spawns blue blobs below it.
 */
using UnityEngine;
using System;

[Serializable]
public class InGAmeMenuTextScript : MonoBehaviour
{
	public AudioClip sound;
	public int paintBlobSpeed;
			public float paintBlobHeight;
			public GameObject splatBlob;
			private float amtToMove;
			private float amtHeight;
			
			private Color paintColor;
			
			private Color subColor;
			
		/// <summary>
		/// A static flag that other scripts can read; it is set to 1 while this entry holds the
		/// icon.
		/// </summary>
		public static int moveIcon;	
	
	
	public void Awake()
	{
		renderer.material.color = new Color(1, 0, 0);
		
		
		// Each new instance resets the shared flag, so it does not carry over from an earlier
		// scene.
		moveIcon = 0;
		
		
		
		if( MainMenuScript.drawPauseMenu == true  )
		{
		
		transform.position = new Vector3(-12.43357F, transform.position.y, transform.position.z);
		
		}
		
		else
		{
			transform.position = new Vector3(1000, transform.position.y, transform.position.z);
		}
		
	}
	
	
	public void Update()
	{
		amtHeight = paintBlobHeight * Time.deltaTime;
		amtToMove = paintBlobSpeed * Time.deltaTime;


		// Leaving this position does not reset moveIcon here; it stays 1 until Awake runs again or
		// other code clears it.
		if(MoveIconPausedScript.playerIconPos.y == 5)
		{
			renderer.material.color = new Color(0, 0, 1);
			moveIcon = 1;
			inGameQuitTextScript.moveIcon = 0;
			ContinueTextScript.moveIcon = 0;
		}
	
		else
	{
				renderer.material.color = new Color(1, 0, 0);
		
	}
	
	
	// Visibility is re-checked every frame, so opening or closing the pause menu moves the entry
	// right away.
	if( MainMenuScript.drawPauseMenu == true  )
	{
	
	transform.position = new Vector3(-12.43357F, transform.position.y, transform.position.z);
	
	}
	
	else
	{
		transform.position = new Vector3(1000, transform.position.y, transform.position.z);
	}
	
	}
	
	public void createExplosion(int size)
{

	for(int i=0;i<size;i++)
	{
	// Blobs spawn 4 units below the entry with z forced to 0, whatever the entry's own z is.
	GameObject newBlob = (GameObject)Instantiate(splatBlob, new Vector3( transform.position.x, transform.position.y - 4, 0), Quaternion.identity);
		newBlob.transform.position = new Vector3(newBlob.transform.position.x + amtToMove, newBlob.transform.position.y, newBlob.transform.position.z);
		newBlob.transform.position = new Vector3(newBlob.transform.position.x, newBlob.transform.position.y + amtHeight, newBlob.transform.position.z);
		
		
		newBlob.renderer.material.color = new Color(0, 0, 1);
	


	}
}

	
}

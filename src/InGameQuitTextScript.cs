/*
 * Shows or hides a pause-menu entry by moving it to x = -16.23637 while
 * MainMenuScript.drawPauseMenu is true and to x = 1000 otherwise. It turns blue while
 * MoveIconPausedScript's icon sits at exactly y = 1.5, and red otherwise. Awake and Update apply
 * the same placement rule, so the entry is placed on its first frame and then follows the flag.
 * Update also refreshes the per-frame offsets that createExplosion adds to each spawned blob.
 */
using UnityEngine;

public class inGameQuitTextScript : MonoBehaviour {
	// PAINT VARIABLES
	public AudioClip sound; 	//your audio clip variable
	public int paintBlobSpeed; 	//Speed that your prefab will travel
	public float paintBlobHeight; 	//How high they fly
	public GameObject splatBlob; 	//Your prefab gameObject
	private float amtToMove;		//Dummy variables for operations below
	private float amtHeight;
	private Color paintColor;
	private Color subColor;
	
	/// <summary>
	/// Shared by every instance. Awake sets it to 0 and the highlight sets it to 1, and nothing
	/// here sets it back when the icon moves away.
	/// </summary>
	public static int moveIcon;
	
	public void Awake () {
	  
	  renderer.material.color = new Color(1,0,0);
	  moveIcon = 0;
	  
	  if (MainMenuScript.drawPauseMenu == true) {
		transform.position = new Vector3(-16.23637f, transform.position.y, transform.position.z);
		
		} else {
		transform.position = new Vector3(1000, transform.position.y, transform.position.z);
		}
	  
	}
	
	
	public void Update () {
		amtHeight = paintBlobHeight * Time.deltaTime;
		amtToMove = paintBlobSpeed * Time.deltaTime;

		if (MoveIconPausedScript.playerIconPos.y == 1.5f) {
		renderer.material.color = new Color(0,0,1);
	    	moveIcon = 1;
	    	 } else {
		 renderer.material.color = new Color(1,0,0);		
		}
					
		
	if (MainMenuScript.drawPauseMenu == true) {
		transform.position = new Vector3(-16.23637f, transform.position.y, transform.position.z);
		
		} else {
		transform.position = new Vector3(1000, transform.position.y, transform.position.z);
		}
	    
	}
		


	public void createExplosion(int size){
		
	    for(int i=0; i<size; i++){
	       GameObject paint = (GameObject)Instantiate(splatBlob, new Vector3(transform.position.x, transform.position.y-4, 0), Quaternion.identity);
	       Vector3 paintPos = paint.transform.position;
	       paintPos.x = paintPos.x + amtToMove;
	       paint.transform.position = paintPos;
	       paintPos = paint.transform.position;
	       paintPos.y = paintPos.y + amtHeight;
	       paint.transform.position = paintPos;
		paint.renderer.material.color = new Color(0,0,1);	 
		}
	}
	
	

}

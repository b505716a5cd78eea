/*
 * Shows the sound-on label only while MainMenuScript.playSound is true, placing it at x = 387.0299
 * or x = 1000 and publishing that x in soundOnPosX. Update reapplies the placement every frame. It
 * then colours the label blue when MoveIconOnOptionsScript's icon is on soundCubeText's row and
 * this label is the one in place, and white otherwise. createExplosion spawns blue blobs near that
 * icon, using offsets that Update refreshes.
 */
using UnityEngine;

public class soundOnTextScript : MonoBehaviour {
	public AudioClip sound; 	//your audio clip variable
	public int paintBlobSpeed; 	//Speed that your prefab will travel
	public float paintBlobHeight; 	//How high they fly
	public GameObject splatBlob; 	//Your prefab gameObject
	public GameObject soundCubeText; 
	private float amtToMove;		//Dummy variables for operations below
	private float amtHeight;
	private Color paintColor;
	private Color subColor;
	public static int moveIcon;
	
	public static float soundOnPosX;
	
	public void Awake () {
	      
	      renderer.material.color = new Color(1, 1, 1);
	      
	      
	    if (MainMenuScript.playSound == true) {
		transform.position = new Vector3(387.0299f, transform.position.y, transform.position.z);
	    	soundOnPosX = 387.0299f;
		} else {
		transform.position = new Vector3(1000, transform.position.y, transform.position.z);
		soundOnPosX = 1000;
		}
	}
	
	
	public void Update () {
		amtHeight = paintBlobHeight * Time.deltaTime;
		amtToMove = paintBlobSpeed * Time.deltaTime;

	    if (MainMenuScript.playSound == true) {
		transform.position = new Vector3(387.0299f, transform.position.y, transform.position.z);
	    	soundOnPosX = 387.0299f;
		} else {
		transform.position = new Vector3(1000, transform.position.y, transform.position.z);
		soundOnPosX = 1000;
		}
	
	// Both tests are exact float matches, so the icon's y must be set to exactly the row's y plus
	// menuIconOffsetY.
	if (MoveIconOnOptionsScript.playerIconPos.y == soundCubeText.transform.position.y + MoveIconOnOptionsScript.menuIconOffsetY && transform.position.x == 387.0299f) {
	    	renderer.material.color = new Color(0,0,1);
	} else {
	    renderer.material.color = new Color(1,1,1);
	}
     	
	}
	


	/// <summary>
	/// Spawns size blobs, or none when size &lt;= 0, at the icon plus (0, 5, -9). Every blob gets
	/// the same shift, so they overlap. For example, speed 100 at 0.02 s per frame moves x by 2.
	/// </summary>
	public void createExplosion(int size){
		
	    for(int i=0; i<size; i++){
	       GameObject paint = (GameObject)Instantiate(splatBlob, new Vector3(MoveIconOnOptionsScript.playerIconPos.x, MoveIconOnOptionsScript.playerIconPos.y + 5, MoveIconOnOptionsScript.playerIconPos.z - 9), Quaternion.identity);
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

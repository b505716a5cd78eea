/*
 * Shows a menu label only while the pause menu is drawn and highlights it when the paused-menu
 * icon rests at its height. Awake and Update share the same placement rule, so the label is right
 * from the first frame. Update also refreshes the per-frame offsets that createExplosion adds to
 * each spawned blob.
 */
using UnityEngine;

public class ContinueTextScript : MonoBehaviour {
	public AudioClip sound;
	public int paintBlobSpeed;
	public float paintBlobHeight;
	public GameObject splatBlob;

	object amtToMove;
	object amtHeight;

	Color paintColor;
	Color subColor;
	public static int moveIcon;
	
	void Awake () {
		if (MainMenuScript.drawPauseMenu == true) {
			// Keeps y and z, and moves x to a fixed on-screen spot or far away at 1000.
			transform.position = new Vector3(-15.39465f, gameObject.transform.position.y, gameObject.transform.position.z);
		} else {
			transform.position = new Vector3(1000, gameObject.transform.position.y, gameObject.transform.position.z);
		}
		
		renderer.material.color = new Color(1, 0, 0);
		// Update can set this to 1 but never sets it back, so it stays 1 until the next Awake.
		moveIcon = 0;
	}

	void Update () {
		amtHeight = paintBlobHeight*Time.deltaTime;
		amtToMove = paintBlobSpeed*Time.deltaTime;
		// This is an exact float match, so the label turns blue only when the icon's y equals 3.1f
		// precisely.
		if (MoveIconPausedScript.playerIconPos.y == 3.1f) {
			renderer.material.color = new Color(0, 0, 1);
			moveIcon = 1;
		}else{
			renderer.material.color = new Color(1, 0, 0);
		}
		if (MainMenuScript.drawPauseMenu == true) {
			transform.position = new Vector3(-15.39465f, gameObject.transform.position.y, gameObject.transform.position.z);
		} else {
			transform.position = new Vector3(1000, gameObject.transform.position.y, gameObject.transform.position.z);
		}
	}

	void createExplosion(int size){
		for(int x = 0; x < size; x++){
			// This needs Update to have run first, because the two offset fields start out null
			// and cannot be unboxed before then.
			GameObject instantiatedProjectile = Instantiate(splatBlob, new Vector3(transform.position.x, transform.position.y - 4, 0), Quaternion.identity) as GameObject;
			Vector3 projectilePosition = instantiatedProjectile.transform.position;
			projectilePosition.x += (float)amtToMove;
			projectilePosition.y += (float)amtHeight;
			instantiatedProjectile.transform.position = projectilePosition;
			instantiatedProjectile.renderer.material.color = new Color(0, 0, 1);
		}
	}
}

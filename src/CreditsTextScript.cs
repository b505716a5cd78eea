/*
 * Colors a credits label white, or blue while the options-menu icon sits at the label's height
 * plus the menu offset. Update also stores per-frame offsets that createExplosion adds to its
 * blobs.
 */
using UnityEngine;

public class CreditsTextScript : MonoBehaviour {
	public AudioClip sound;
	public int paintBlobSpeed;
	public float paintBlobHeight;
	public GameObject splatBlob;
	public GameObject creditsCubeText;

	object amtToMove;
	object amtHeight;

	Color paintColor;
	Color subColor;
	public static int moveIcon;
	
	void Awake () {
		renderer.material.color = new Color(1, 1, 1);
	}

	void Update () {
		amtHeight = paintBlobHeight*Time.deltaTime;
		amtToMove = paintBlobSpeed*Time.deltaTime;
		// The label is blue only while the icon's y exactly equals the label's y plus the offset.
		if (MoveIconOnOptionsScript.playerIconPos.y == creditsCubeText.transform.position.y + MoveIconOnOptionsScript.menuIconOffsetY) {
			renderer.material.color = new Color(0, 0, 1);
		}else{
			renderer.material.color = new Color(1, 1, 1);
		}
	}

	void createExplosion(int size){
		for(int x = 0; x < size; x++){
			// Each blob starts 5 above and 9 nearer than the icon, then shifts by the stored
			// offsets.
			GameObject instantiatedProjectile = Instantiate(splatBlob, new Vector3(MoveIconOnOptionsScript.playerIconPos.x, MoveIconOnOptionsScript.playerIconPos.y + 5, MoveIconOnOptionsScript.playerIconPos.z - 9), Quaternion.identity) as GameObject;
			Vector3 projectilePosition = instantiatedProjectile.transform.position;
			projectilePosition.x += (float)amtToMove;
			projectilePosition.y += (float)amtHeight;
			instantiatedProjectile.transform.position = projectilePosition;
			instantiatedProjectile.renderer.material.color = new Color(0, 0, 1);
		}
	}
}

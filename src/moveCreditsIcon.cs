/*
 * Drives a two-row menu cursor between mainMenuText and optionText. The cursor sits at the
 * selected label plus (3, 2, -5), with one extra unit of height on the options row. Every move
 * copies that spot into the static playerIconPos so other scripts can read it. Rows are told apart
 * by comparing the cursor's y exactly with the two targets, so the cursor must only be placed
 * using these same sums. Return loads scene 0 from the main-menu row or scene 1 from the options
 * row, and s and w each flip to the other row.
 */
using UnityEngine;

public class moveCreditsIcon : MonoBehaviour {
public AudioClip sound; //The sound you hear

public GameObject optionText;
public GameObject mainMenuText;

public static Vector3 playerIconPos;

public static float menuIconOffsetX = 3;
/// <summary>
/// For example, mainMenuText at y = 10 puts the cursor at y = 12, and optionText at y = 6 puts it
/// at y = 9.
/// </summary>
public static float menuIconOffsetY = 2;
public static float menuIconOffsetZ = 5;

public void Awake () {

	playerIconPos.x = mainMenuText.transform.position.x + menuIconOffsetX;
	playerIconPos.y = mainMenuText.transform.position.y + menuIconOffsetY;
	playerIconPos.z = mainMenuText.transform.position.z - menuIconOffsetZ;
	
	transform.position = new Vector3(mainMenuText.transform.position.x + menuIconOffsetX,
		mainMenuText.transform.position.y + menuIconOffsetY,
		mainMenuText.transform.position.z - menuIconOffsetZ);
}

public void Update () {

// Return is read before the s and w keys, so pressing it in the same frame as a move acts on the
// row that was selected before the move.
if (Input.GetKeyDown(KeyCode.Return)) {
	if (transform.position.y == mainMenuText.transform.position.y + menuIconOffsetY) {
		Application.LoadLevel(0);
	}
	else if (transform.position.y == optionText.transform.position.y + menuIconOffsetY +1) {
		Application.LoadLevel(1);
	} 
}

// With only two rows, down (s) and up (w) both toggle. If the cursor's y matches neither target,
// nothing moves, though the sound still plays.
if (Input.GetKeyDown("s")) {
	if (MainMenuScript.playSound == true) AudioSource.PlayClipAtPoint(sound, transform.position, 2.0f);
	
	if (transform.position.y == mainMenuText.transform.position.y + menuIconOffsetY) {
		transform.position = new Vector3(optionText.transform.position.x + menuIconOffsetX, transform.position.y, transform.position.z);
		transform.position = new Vector3(transform.position.x, optionText.transform.position.y + menuIconOffsetY +1, transform.position.z);
		transform.position = new Vector3(transform.position.x, transform.position.y, optionText.transform.position.z - menuIconOffsetZ);
		
		playerIconPos.x = optionText.transform.position.x + menuIconOffsetX;
		playerIconPos.y = optionText.transform.position.y + menuIconOffsetY +1;
		playerIconPos.z = optionText.transform.position.z - menuIconOffsetZ;
	
	} else if (transform.position.y == optionText.transform.position.y + menuIconOffsetY + 1) {
		transform.position = new Vector3(mainMenuText.transform.position.x + menuIconOffsetX, transform.position.y, transform.position.z);
		transform.position = new Vector3(transform.position.x, mainMenuText.transform.position.y + menuIconOffsetY, transform.position.z);
		transform.position = new Vector3(transform.position.x, transform.position.y, mainMenuText.transform.position.z - menuIconOffsetZ);
	
		playerIconPos.x = mainMenuText.transform.position.x + menuIconOffsetX;
		playerIconPos.y = mainMenuText.transform.position.y + menuIconOffsetY;
		playerIconPos.z = mainMenuText.transform.position.z - menuIconOffsetZ;
		}
} 

// This is the same toggle as s, so pressing both keys in one frame moves the cursor twice and
// leaves it on its starting row.
if (Input.GetKeyDown("w")) {
	if (MainMenuScript.playSound == true) AudioSource.PlayClipAtPoint(sound, transform.position, 2.0f);

	if (transform.position.y == mainMenuText.transform.position.y + menuIconOffsetY) {
		transform.position = new Vector3(optionText.transform.position.x + menuIconOffsetX, transform.position.y, transform.position.z);
		transform.position = new Vector3(transform.position.x, optionText.transform.position.y + menuIconOffsetY +1, transform.position.z);
		transform.position = new Vector3(transform.position.x, transform.position.y, optionText.transform.position.z - menuIconOffsetZ);
		
		playerIconPos.x = optionText.transform.position.x + menuIconOffsetX;
		playerIconPos.y = optionText.transform.position.y + menuIconOffsetY +1;
		playerIconPos.z = optionText.transform.position.z - menuIconOffsetZ;
	
	} else if (transform.position.y == optionText.transform.position.y + menuIconOffsetY + 1) {
		transform.position = new Vector3(mainMenuText.transform.position.x + menuIconOffsetX, transform.position.y, transform.position.z);
		transform.position = new Vector3(transform.position.x, mainMenuText.transform.position.y + menuIconOffsetY, transform.position.z);
		transform.position = new Vector3(transform.position.x, transform.position.y, mainMenuText.transform.position.z - menuIconOffsetZ);
	
		playerIconPos.x = mainMenuText.transform.position.x + menuIconOffsetX;
		playerIconPos.y = mainMenuText.transform.position.y + menuIconOffsetY;
		playerIconPos.z = mainMenuText.transform.position.z - menuIconOffsetZ;

		}
}

}
}

/*
 * Drives the cursor icon on the options menu, which points at one of four menu texts (main menu,
 * level select, sound, credits). Navigation input moves it forward or backward through them in a
 * loop, and a confirm button acts on the current entry. The current entry has no field of its own;
 * each frame it is found by comparing the icon's y with each text's y plus menuIconOffsetY, so
 * every move must set y to exactly that sum. Awake places the icon on the main-menu entry, and the
 * static playerIconPos is updated alongside each move.
 */
using UnityEngine;

[System.Serializable]
public class MoveIconOnOptionsScript : MonoBehaviour {

	/// <summary>
	/// Static, so it is shared by every instance. After Awake its x is the text x plus
	/// menuIconOffsetX, but after a move it is the bare text x.
	/// </summary>
	public static Vector3 playerIconPos;

	public AudioClip sound;

	public GameObject soundOffText;
	public GameObject soundOnText;
	public GameObject soundText;

	public GameObject mainMenuText;
	public GameObject levelText;
	public GameObject creditText;

	/// <summary>
	/// Added to each text's position to place the icon; menuIconOffsetX is used only in Awake.
	/// </summary>
	public static float menuIconOffsetX = 2;
	public static float menuIconOffsetY = 5.5f;

	/// <summary>
	/// Starts at -10 so the first navigation input always passes the 0.2 s check, since Time.time
	/// is at least 0 and -10 + 0.2 = -9.8.
	/// </summary>
	private float lastInputTime = - 10;
	private float inputSeparator = 0.2f;

	public void Awake (){

		playerIconPos = new Vector3 (mainMenuText.transform.position.x + menuIconOffsetX, mainMenuText.transform.position.y + menuIconOffsetY, mainMenuText.transform.position.z);

		// Puts the icon 5 units lower on z than the main-menu text. Later moves copy the current
		// position first, so this z is kept.
		this.transform.position = new Vector3 (mainMenuText.transform.position.x+ menuIconOffsetX, mainMenuText.transform.position.y + menuIconOffsetY, mainMenuText.transform.position.z - 5);
	}

	public void Update (){

		// Return and the joystick buttons fire once per press.
		if (Input.GetKeyDown (KeyCode.Return) || Input.GetKeyDown(KeyCode.JoystickButton0) || Input.GetKeyDown(KeyCode.JoystickButton7)){


			// Exact float equality works because every move assigns precisely this sum; if a text
			// moves after that, no branch will match.
			if (this.transform.position.y == mainMenuText.transform.position.y + menuIconOffsetY){
				Application.LoadLevel(0);
			}

			else if (this.transform.position.y == levelText.transform.position.y + menuIconOffsetY){
				Application.LoadLevel("Levelselect");
			}

			else if (this.transform.position.y == soundText.transform.position.y + menuIconOffsetY && soundOffTextScript.soundOffPosX == 387.0299f){
				// Both sound branches need the icon on the sound row. Which one runs depends on
				// which of two other scripts' x value equals 387.0299f, and if neither does,
				// confirm does nothing here.
				MainMenuScript.playSound = true;
			}

			else if (this.transform.position.y == soundText.transform.position.y + menuIconOffsetY && soundOnTextScript.soundOnPosX == 387.0299f){
				MainMenuScript.playSound = false;
			}

			else if (this.transform.position.y == creditText.transform.position.y + menuIconOffsetY){
				Application.LoadLevel("creditsScreen");
			}
		}

		// Moves forward on s, d, stick down or stick right.
		if (Input.GetKeyDown("s") || Input.GetKeyDown("d") || Input.GetAxisRaw("Vertical") < -0.9f || Input.GetAxisRaw("Horizontal") > 0.9f) {

			// This return ends the whole of Update, so the backward block is skipped too. For
			// example, a forward move at t=1.00 sets lastInputTime to 1.00, and input at t=1.10 is
			// ignored because 1.10 < 1.20. A held stick therefore steps about every 0.2 s.
			if (Time.time < lastInputTime + inputSeparator){
			
				return;
			}

			lastInputTime = Time.time;

			if (MainMenuScript.playSound){
				AudioSource.PlayClipAtPoint (sound, this.transform.position, 2f);
			}

			// The forward order is main menu, level, sound, credits, then back to main menu.
			if (this.transform.position.y == mainMenuText.transform.position.y + menuIconOffsetY){

				Vector3 iconPos = this.transform.position;
				iconPos.x = levelText.transform.position.x;
				iconPos.y = levelText.transform.position.y + menuIconOffsetY;
				this.transform.position = iconPos;

				// Here playerIconPos takes the text x without menuIconOffsetX.
				playerIconPos.x = levelText.transform.position.x;
				playerIconPos.y = levelText.transform.position.y + menuIconOffsetY;
			}

			else if (this.transform.position.y == levelText.transform.position.y + menuIconOffsetY){

				Vector3 iconPos = this.transform.position;
				iconPos.x = soundText.transform.position.x;
				iconPos.y = soundText.transform.position.y + menuIconOffsetY;
				this.transform.position = iconPos;

				playerIconPos.x = soundText.transform.position.x;
				playerIconPos.y = soundText.transform.position.y + menuIconOffsetY;
			}

			else if (this.transform.position.y == soundText.transform.position.y + menuIconOffsetY){

				Vector3 iconPos = this.transform.position;
				iconPos.x = creditText.transform.position.x;
				iconPos.y = creditText.transform.position.y + menuIconOffsetY;
				this.transform.position = iconPos;

				playerIconPos.x = creditText.transform.position.x;
				playerIconPos.y = creditText.transform.position.y + menuIconOffsetY;
			}

			else if (this.transform.position.y == creditText.transform.position.y + menuIconOffsetY){

				Vector3 iconPos = this.transform.position;
				iconPos.x = mainMenuText.transform.position.x;
				iconPos.y = mainMenuText.transform.position.y + menuIconOffsetY;
				this.transform.position = iconPos;

				playerIconPos.x = mainMenuText.transform.position.x;
				playerIconPos.y = mainMenuText.transform.position.y + menuIconOffsetY;
			}
		}



		// If a forward move already happened this frame, lastInputTime equals Time.time, so the
		// check below returns and both directions never apply in the same frame.
		if (Input.GetKeyDown("w") || Input.GetKeyDown("a") || Input.GetAxisRaw("Vertical") > 0.9f || Input.GetAxisRaw("Horizontal") < -0.9f) {

			if (Time.time < lastInputTime + inputSeparator){
			
				return;
			}

			lastInputTime = Time.time;

			if (MainMenuScript.playSound){
				AudioSource.PlayClipAtPoint (sound, this.transform.position, 2f);
			}

			// The backward order is the reverse, so main menu wraps around to credits.
			if (this.transform.position.y == mainMenuText.transform.position.y + menuIconOffsetY){

				Vector3 iconPos = this.transform.position;
				iconPos.x = creditText.transform.position.x;
				iconPos.y = creditText.transform.position.y + menuIconOffsetY;
				this.transform.position = iconPos;

				playerIconPos.x = creditText.transform.position.x;
				playerIconPos.y = creditText.transform.position.y + menuIconOffsetY;
			}

			else if (this.transform.position.y == levelText.transform.position.y + menuIconOffsetY){

				Vector3 iconPos = this.transform.position;
				iconPos.x = mainMenuText.transform.position.x;
				iconPos.y = mainMenuText.transform.position.y + menuIconOffsetY;
				this.transform.position = iconPos;

				playerIconPos.x = mainMenuText.transform.position.x;
				playerIconPos.y = mainMenuText.transform.position.y + menuIconOffsetY;
			}

			else if (this.transform.position.y == soundText.transform.position.y + menuIconOffsetY){

				Vector3 iconPos = this.transform.position;
				iconPos.x = levelText.transform.position.x;
				iconPos.y = levelText.transform.position.y + menuIconOffsetY;
				this.transform.position = iconPos;

				playerIconPos.x = levelText.transform.position.x;
				playerIconPos.y = levelText.transform.position.y + menuIconOffsetY;
			}

			else if (this.transform.position.y == creditText.transform.position.y + menuIconOffsetY){

				Vector3 iconPos = this.transform.position;
				iconPos.x = soundText.transform.position.x;
				iconPos.y = soundText.transform.position.y + menuIconOffsetY;
				this.transform.position = iconPos;

				playerIconPos.x = soundText.transform.position.x;
				playerIconPos.y = soundText.transform.position.y + menuIconOffsetY;
			}
		}
	}
}

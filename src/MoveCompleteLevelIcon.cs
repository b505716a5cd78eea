/*
 * Drives a four-item keyboard menu in which the icon's own y position is the only record of which
 * item is selected. Every branch finds the current row by comparing that y with a text object's y
 * plus the static offsets. S steps play, main menu, options, quit and back to play; W walks the
 * same cycle backwards; Return acts on the current row. Each move repositions the icon, paints the
 * matching object blue and the rest white, and plays a click when sound is on. OnGUI separately
 * prints the totals kept in MainMenuScript.
 */
using System;
using UnityEngine;

[Serializable]
public class MoveCompleteLevelIcon : MonoBehaviour
{
	public static Vector3 playerIconPos;
	public AudioClip sound;
	public GUISkin gSkin;
	/// <summary>
	/// These are position references: the icon's x, y and z are derived from these four objects'
	/// transforms.
	/// </summary>
	public GameObject optionText;
	public GameObject playText;
	public GameObject mainMenuText;
	public GameObject quitText;
	/// <summary>
	/// These are color targets: the selected item's object is painted blue and the other three
	/// white. They need not be the same objects as the position references above.
	/// </summary>
	public GameObject optionTextObj;
	public GameObject playTextObj;
	public GameObject mainMenuTextObj;
	public GameObject quitTextObj;
	/// <summary>
	/// The play row's y always carries an extra 0.5 on top of menuIconOffsetY. Every placement on
	/// that row and every comparison against it must include it, or the row is no longer
	/// recognized.
	/// </summary>
	public static float menuIconOffsetX = 3;
	public static float menuIconOffsetY = 2.5f;
	public static float menuIconOffsetZ;
	public virtual void Awake()
	{
		// Starts on the play row with menuIconOffsetZ, which starts at 0, as the z gap; W and S
		// later place the icon at the play text's z minus 8 instead.
		this.transform.position = new Vector3(this.playText.transform.position.x + MoveCompleteLevelIcon.menuIconOffsetX, this.playText.transform.position.y + MoveCompleteLevelIcon.menuIconOffsetY + 0.5f, this.playText.transform.position.z - MoveCompleteLevelIcon.menuIconOffsetZ);
		this.optionTextObj.renderer.material.color = new Color(1, 1, 1);
		this.quitTextObj.renderer.material.color = new Color(1, 1, 1);
		this.mainMenuTextObj.renderer.material.color = new Color(1, 1, 1);
		this.playTextObj.renderer.material.color = new Color(0, 0, 1);
	}
	
	public virtual void Update()
	{
		Vector3 pos;
		// Return acts on whichever row the icon's y matches; if it matches none, nothing happens.
		if (Input.GetKeyDown(KeyCode.Return)) {
			if (this.transform.position.y == this.mainMenuText.transform.position.y + MoveCompleteLevelIcon.menuIconOffsetY) {
				Application.LoadLevel("MainMenu");
			}
			else {
				// The play row needs the extra 0.5 here, the same as where the icon is placed on
				// it.
				if (this.transform.position.y == this.playText.transform.position.y + MoveCompleteLevelIcon.menuIconOffsetY + 0.5f) {
					Application.LoadLevel("levelselect");
				}
				else {
					if (this.transform.position.y == this.optionText.transform.position.y + MoveCompleteLevelIcon.menuIconOffsetY) {
						Application.LoadLevel("Options");
					}
					else {
						if (this.transform.position.y == this.quitText.transform.position.y + MoveCompleteLevelIcon.menuIconOffsetY) {
							Application.Quit();
						}
					}
				}
			}
		}
		// S moves one step forward: play to main menu, main menu to options, options to quit, quit
		// to play. The else chain matters, because with independent ifs the icon, once moved,
		// would match a later test and advance again in the same frame.
		if (Input.GetKeyDown("s")) {
			if (MainMenuScript.playSound) {
				// The click plays on every S press while sound is on, even when the icon matches
				// no row.
				AudioSource.PlayClipAtPoint(this.sound, this.transform.position, 2);
			}
			if (this.transform.position.y == this.playText.transform.position.y + MoveCompleteLevelIcon.menuIconOffsetY + 0.5f) {
				pos = this.transform.position;
				pos.x = this.mainMenuText.transform.position.x + MoveCompleteLevelIcon.menuIconOffsetX;
				this.transform.position = pos;
				pos = this.transform.position;
				pos.y = this.mainMenuText.transform.position.y + MoveCompleteLevelIcon.menuIconOffsetY;
				this.transform.position = pos;
				pos = this.transform.position;
				// The z and x gaps differ per row (11 here, 8 for play, and quit uses x minus 5),
				// so the icon's depth and indent change with the selection.
				pos.z = this.mainMenuText.transform.position.z - 11;
				this.transform.position = pos;
				this.optionTextObj.renderer.material.color = new Color(1, 1, 1);
				this.quitTextObj.renderer.material.color = new Color(1, 1, 1);
				this.mainMenuTextObj.renderer.material.color = new Color(0, 0, 1);
				this.playTextObj.renderer.material.color = new Color(1, 1, 1);
			}
			else {
				if (this.transform.position.y == this.optionText.transform.position.y + MoveCompleteLevelIcon.menuIconOffsetY) {
					pos = this.transform.position;
					// Quit is placed a fixed 5 units left of its text rather than by
					// menuIconOffsetX.
					pos.x = this.quitText.transform.position.x - 5;
					this.transform.position = pos;
					pos = this.transform.position;
					pos.y = this.quitText.transform.position.y + MoveCompleteLevelIcon.menuIconOffsetY;
					this.transform.position = pos;
					pos = this.transform.position;
					pos.z = this.quitText.transform.position.z - 11;
					this.transform.position = pos;
					this.optionTextObj.renderer.material.color = new Color(1, 1, 1);
					this.quitTextObj.renderer.material.color = new Color(0, 0, 1);
					this.mainMenuTextObj.renderer.material.color = new Color(1, 1, 1);
					this.playTextObj.renderer.material.color = new Color(1, 1, 1);
				}
				else {
					// Wraps from the last item back to play, restoring the extra 0.5 on y.
					if (this.transform.position.y == this.quitText.transform.position.y + MoveCompleteLevelIcon.menuIconOffsetY) {
						pos = this.transform.position;
						pos.x = this.playText.transform.position.x + MoveCompleteLevelIcon.menuIconOffsetX;
						this.transform.position = pos;
						pos = this.transform.position;
						pos.y = this.playText.transform.position.y + MoveCompleteLevelIcon.menuIconOffsetY + 0.5f;
						this.transform.position = pos;
						pos = this.transform.position;
						pos.z = this.playText.transform.position.z - 8;
						this.transform.position = pos;
						this.optionTextObj.renderer.material.color = new Color(1, 1, 1);
						this.quitTextObj.renderer.material.color = new Color(1, 1, 1);
						this.mainMenuTextObj.renderer.material.color = new Color(1, 1, 1);
						this.playTextObj.renderer.material.color = new Color(0, 0, 1);
					}
					else {
						// Options uses menuIconOffsetX minus 1 for x, so with the default 3 the
						// icon sits 2 units right of the options text.
						if (this.transform.position.y == this.mainMenuText.transform.position.y + MoveCompleteLevelIcon.menuIconOffsetY) {
							pos = this.transform.position;
							pos.x = this.optionText.transform.position.x + MoveCompleteLevelIcon.menuIconOffsetX - 1;
							this.transform.position = pos;
							pos = this.transform.position;
							pos.y = this.optionText.transform.position.y + MoveCompleteLevelIcon.menuIconOffsetY;
							this.transform.position = pos;
							pos = this.transform.position;
							pos.z = this.optionText.transform.position.z - 11;
							this.transform.position = pos;
							this.optionTextObj.renderer.material.color = new Color(0, 0, 1);
							this.quitTextObj.renderer.material.color = new Color(1, 1, 1);
							this.mainMenuTextObj.renderer.material.color = new Color(1, 1, 1);
							this.playTextObj.renderer.material.color = new Color(1, 1, 1);
						}
					}
				}
			}
		}
		// W moves one step backward through the same cycle: main menu to play, play to quit, quit
		// to options, options to main menu. The else chain again limits each press to one step.
		if (Input.GetKeyDown("w")) {
			if (MainMenuScript.playSound) {
				AudioSource.PlayClipAtPoint(this.sound, this.transform.position, 2);
			}
			if (this.transform.position.y == this.mainMenuText.transform.position.y + MoveCompleteLevelIcon.menuIconOffsetY) {
				pos = this.transform.position;
				pos.x = this.playText.transform.position.x + MoveCompleteLevelIcon.menuIconOffsetX;
				this.transform.position = pos;
				pos = this.transform.position;
				pos.y = this.playText.transform.position.y + MoveCompleteLevelIcon.menuIconOffsetY + 0.5f;
				this.transform.position = pos;
				pos = this.transform.position;
				pos.z = this.playText.transform.position.z - 8;
				this.transform.position = pos;
				this.optionTextObj.renderer.material.color = new Color(1, 1, 1);
				this.quitTextObj.renderer.material.color = new Color(1, 1, 1);
				this.mainMenuTextObj.renderer.material.color = new Color(1, 1, 1);
				this.playTextObj.renderer.material.color = new Color(0, 0, 1);
			}
			else {
				// Wraps from play, the first item, to quit.
				if (this.transform.position.y == this.playText.transform.position.y + MoveCompleteLevelIcon.menuIconOffsetY + 0.5f) {
					pos = this.transform.position;
					pos.x = this.quitText.transform.position.x - 5;
					this.transform.position = pos;
					pos = this.transform.position;
					pos.y = this.quitText.transform.position.y + MoveCompleteLevelIcon.menuIconOffsetY;
					this.transform.position = pos;
					pos = this.transform.position;
					pos.z = this.quitText.transform.position.z - 11;
					this.transform.position = pos;
					this.optionTextObj.renderer.material.color = new Color(1, 1, 1);
					this.quitTextObj.renderer.material.color = new Color(0, 0, 1);
					this.mainMenuTextObj.renderer.material.color = new Color(1, 1, 1);
					this.playTextObj.renderer.material.color = new Color(1, 1, 1);
				}
				else {
					if (this.transform.position.y == this.optionText.transform.position.y + MoveCompleteLevelIcon.menuIconOffsetY) {
						pos = this.transform.position;
						pos.x = this.mainMenuText.transform.position.x + MoveCompleteLevelIcon.menuIconOffsetX;
						this.transform.position = pos;
						pos = this.transform.position;
						pos.y = this.mainMenuText.transform.position.y + MoveCompleteLevelIcon.menuIconOffsetY;
						this.transform.position = pos;
						pos = this.transform.position;
						pos.z = this.mainMenuText.transform.position.z - 11;
						this.transform.position = pos;
						this.optionTextObj.renderer.material.color = new Color(1, 1, 1);
						this.quitTextObj.renderer.material.color = new Color(1, 1, 1);
						this.mainMenuTextObj.renderer.material.color = new Color(0, 0, 1);
						this.playTextObj.renderer.material.color = new Color(1, 1, 1);
					}
					else {
						// Quit steps back to options using the same x, y and z as the S path's
						// options placement, so later comparisons still match.
						if (this.transform.position.y == this.quitText.transform.position.y + MoveCompleteLevelIcon.menuIconOffsetY) {
							pos = this.transform.position;
							pos.x = this.optionText.transform.position.x + MoveCompleteLevelIcon.menuIconOffsetX - 1;
							this.transform.position = pos;
							pos = this.transform.position;
							pos.y = this.optionText.transform.position.y + MoveCompleteLevelIcon.menuIconOffsetY;
							this.transform.position = pos;
							pos = this.transform.position;
							pos.z = this.optionText.transform.position.z - 11;
							this.transform.position = pos;
							this.optionTextObj.renderer.material.color = new Color(0, 0, 1);
							this.quitTextObj.renderer.material.color = new Color(1, 1, 1);
							this.mainMenuTextObj.renderer.material.color = new Color(1, 1, 1);
							this.playTextObj.renderer.material.color = new Color(1, 1, 1);
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Draws the game-wide totals from MainMenuScript at fixed pixel positions on each GUI pass,
	/// using the assigned skin.
	/// </summary>
	public virtual void OnGUI()
	{
		GUI.skin = this.gSkin;
		GUI.Label(new Rect(350.1001f, 450.4904f, 300, 50), MainMenuScript.gameDeathCount.ToString());
		// Shows whole seconds only: Mathf.Floor turns a gameTime of 73.9 into 73.
		GUI.Label(new Rect(350.1001f, 480.4904f, 300, 50), Mathf.Floor(MainMenuScript.gameTime).ToString());
		GUI.Label(new Rect(350.1001f, 510.4904f, 300, 50), MainMenuScript.levelCount.ToString());
		// The collectables label sits 90 pixels below the level count, not 30 like the rows above
		// it.
		GUI.Label(new Rect(350.1001f, 600.4904f, 300, 50), MainMenuScript.gameCollectables.ToString());
	}
}

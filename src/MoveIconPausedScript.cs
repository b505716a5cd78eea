/*
 * Runs a three-option pause menu (continue, quit, main menu) by moving a selector icon between
 * cube markers and tinting the chosen option's label blue. While MainMenuScript.drawPauseMenu is
 * true, the cubes and labels sit at fixed coordinates, and keyboard or joystick input moves the
 * icon or confirms a choice. While it is false, every piece, the icon included, is parked at x =
 * -1000. Awake applies this layout once at load and Update repeats it, treating an icon x of -1000
 * as the sign that the menu has just been reopened. The selected option is never stored: each
 * frame it is read back by comparing the icon's y with each cube's y plus menuIconOffsetY.
 */
using UnityEngine;

public class MoveIconPausedScript : MonoBehaviour {
	public static Vector3 playerIconPos;

	/// <summary>
	/// Clip played at the icon each time the selection moves, but only while
	/// MainMenuScript.playSound is set.
	/// </summary>
	public AudioClip sound;
	/// <summary>
	/// Labels of the three options; the selected one is coloured (0, 0, 1) and the other two white.
	/// </summary>
	public GameObject continueText;
	public GameObject quitText;
	public GameObject mainMenuText;
	/// <summary>
	/// Markers that define the option rows; the icon is placed relative to them, and its row is
	/// found by matching their y values.
	/// </summary>
	public GameObject continueCube;
	public GameObject quitCube;
	public GameObject mainMenuCube;

	/// <summary>
	/// Time of the last accepted input. Starting at -10 lets the first press through at once, since
	/// Time.time is never below -10 + 0.15.
	/// </summary>
	private float lastInputTime = -10;
	/// <summary>
	/// Set to Time.time whenever continue or main menu closes the pause menu.
	/// </summary>
	public static float unpauseTime;
	/// <summary>
	/// Minimum gap in seconds between accepted inputs. The axes are read as levels with GetAxisRaw
	/// rather than as presses, so a stick held past 0.9 steps the selection again every 0.15 s.
	/// </summary>
	private float inputSeparator = 0.15f;

	/// <summary>
	/// Offsets from a cube to the icon: 4 to the left, 1 up and 1.1 lower on z. With continueCube
	/// at (-9.191743, 3.682478, z), the icon sits at (-13.191743, 4.682478, z - 1.1).
	/// </summary>
	public static float menuIconOffsetX = 4f;
	public static float menuIconOffsetY = 1f;
	public static float menuIconOffsetZ = 1.1f;

	/// <summary>
	/// Places either the shown or the parked layout, depending on the pause flag at load. The shown
	/// case matters because Update only rebuilds the layout when the icon's x is -1000; without
	/// this step the icon would keep its scene position and match no row.
	/// </summary>
	public void Awake () {
		if(MainMenuScript.drawPauseMenu)
		{
			// From top to bottom the rows are main menu (y 5.52), continue (3.68) and quit (1.64),
			// and the up and down handlers step through them in that order. Each pair of
			// assignments sets x and then y, leaving z as placed in the scene.
			mainMenuCube.transform.position = new Vector3(-6.398691f, mainMenuCube.transform.position.y, mainMenuCube.transform.position.z);
			mainMenuCube.transform.position = new Vector3(mainMenuCube.transform.position.x, 5.522555f, mainMenuCube.transform.position.z);
			
			continueCube.transform.position = new Vector3(-9.191743f, continueCube.transform.position.y, continueCube.transform.position.z);
			continueCube.transform.position = new Vector3(continueCube.transform.position.x, 3.682478f, continueCube.transform.position.z);
			
			quitCube.transform.position = new Vector3(-12.16135f, quitCube.transform.position.y, quitCube.transform.position.z);
			quitCube.transform.position = new Vector3(quitCube.transform.position.x, 1.640691f, quitCube.transform.position.z);
			
			
			mainMenuText.transform.position = new Vector3(-10.33113f, mainMenuText.transform.position.y, mainMenuText.transform.position.z);
			mainMenuText.transform.position = new Vector3(mainMenuText.transform.position.x, 6.187103f, mainMenuText.transform.position.z);
			
			continueText.transform.position = new Vector3(-12.53592f, continueText.transform.position.y, continueText.transform.position.z);
			continueText.transform.position = new Vector3(continueText.transform.position.x, 4.602656f, continueText.transform.position.z);
			
			quitText.transform.position = new Vector3(-13.99371f, quitText.transform.position.y, quitText.transform.position.z);
			quitText.transform.position = new Vector3(quitText.transform.position.x, 2.487495f, quitText.transform.position.z);
			
			
			transform.position = new Vector3(continueCube.transform.position.x - menuIconOffsetX, continueCube.transform.position.y + menuIconOffsetY, continueCube.transform.position.z - menuIconOffsetZ);
			
			// Continue starts highlighted, matching the icon placed on its row.
			continueText.renderer.material.color = new Color(0, 0, 1);
			quitText.renderer.material.color = new Color(1, 1, 1);
			mainMenuText.renderer.material.color = new Color(1, 1, 1);
		}
		
		else
		{
			// Parks every piece far to the left at x = -1000, spread out on y 30, 20 and 10.
			mainMenuCube.transform.position = new Vector3(-1000, mainMenuCube.transform.position.y, mainMenuCube.transform.position.z);
			mainMenuCube.transform.position = new Vector3(mainMenuCube.transform.position.x, 30, mainMenuCube.transform.position.z);
			
			continueCube.transform.position = new Vector3(-1000, continueCube.transform.position.y, continueCube.transform.position.z);
			continueCube.transform.position = new Vector3(continueCube.transform.position.x, 20, continueCube.transform.position.z);
			
			quitCube.transform.position = new Vector3(-1000, quitCube.transform.position.y, quitCube.transform.position.z);
			quitCube.transform.position = new Vector3(quitCube.transform.position.x, 10, quitCube.transform.position.z);
			
			
			mainMenuText.transform.position = new Vector3(-1000, mainMenuText.transform.position.y, mainMenuText.transform.position.z);
			mainMenuText.transform.position = new Vector3(mainMenuText.transform.position.x, 30, mainMenuText.transform.position.z);
			
			continueText.transform.position = new Vector3(-1000, continueText.transform.position.y, continueText.transform.position.z);
			continueText.transform.position = new Vector3(continueText.transform.position.x, 20, continueText.transform.position.z);
			
			quitText.transform.position = new Vector3(-1000, quitText.transform.position.y, quitText.transform.position.z);
			quitText.transform.position = new Vector3(quitText.transform.position.x, 10, quitText.transform.position.z);
			
			// An icon x of -1000 is the value Update checks to know the menu must be laid out
			// again when it next opens.
			transform.position = new Vector3(-1000, transform.position.y, transform.position.z);
			transform.position = new Vector3(transform.position.x, 10, transform.position.z);
			
			
			continueText.renderer.material.color = new Color(1, 1, 1);
			quitText.renderer.material.color = new Color(1, 1, 1);
			mainMenuText.renderer.material.color = new Color(1, 1, 1);
		}
	}
	
	/// <summary>
	/// Runs every frame. While the menu is shown, it either rebuilds the layout on the first frame
	/// after a reopening or handles confirm and navigation; while the menu is hidden, it parks
	/// everything again. Confirm is checked before the moves, and each accepted input stamps
	/// lastInputTime, so at most one action is taken per frame.
	/// </summary>
	public void Update () {
		if(MainMenuScript.drawPauseMenu)
		{
			// The icon is at x = -1000 only if the menu was hidden on an earlier frame, so this
			// branch runs once per reopening and resets the selection to continue.
			if(transform.position.x == -1000)
			{
				// Stamping the time here means input arriving in the first 0.15 s after the menu
				// opens is ignored.
				lastInputTime = Time.time;
				mainMenuCube.transform.position = new Vector3(-6.398691f, mainMenuCube.transform.position.y, mainMenuCube.transform.position.z);
				mainMenuCube.transform.position = new Vector3(mainMenuCube.transform.position.x, 5.522555f, mainMenuCube.transform.position.z);
				
				continueCube.transform.position = new Vector3(-9.191743f, continueCube.transform.position.y, continueCube.transform.position.z);
				continueCube.transform.position = new Vector3(continueCube.transform.position.x, 3.682478f, continueCube.transform.position.z);
				
				quitCube.transform.position = new Vector3(-12.16135f, quitCube.transform.position.y, quitCube.transform.position.z);
				quitCube.transform.position = new Vector3(quitCube.transform.position.x, 1.640691f, quitCube.transform.position.z);
				
				
				mainMenuText.transform.position = new Vector3(-10.33113f, mainMenuText.transform.position.y, mainMenuText.transform.position.z);
				mainMenuText.transform.position = new Vector3(mainMenuText.transform.position.x, 6.187103f, mainMenuText.transform.position.z);
				
				continueText.transform.position = new Vector3(-12.53592f, continueText.transform.position.y, continueText.transform.position.z);
				continueText.transform.position = new Vector3(continueText.transform.position.x, 4.602656f, continueText.transform.position.z);
				
				quitText.transform.position = new Vector3(-13.99371f, quitText.transform.position.y, quitText.transform.position.z);
				quitText.transform.position = new Vector3(quitText.transform.position.x, 2.487495f, quitText.transform.position.z);
				
				
				transform.position = new Vector3(continueCube.transform.position.x - menuIconOffsetX, continueCube.transform.position.y + menuIconOffsetY, continueCube.transform.position.z - menuIconOffsetZ);
				
				continueText.renderer.material.color = new Color(0, 0, 1);
				quitText.renderer.material.color = new Color(1, 1, 1);
				mainMenuText.renderer.material.color = new Color(1, 1, 1);
			}
			
			else
			{
				// Return and the joystick buttons confirm once per press, so holding one does not
				// repeat the confirm.
				if((Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.JoystickButton0) || 
					Input.GetKeyDown(KeyCode.JoystickButton7)) && !(Time.time < lastInputTime + inputSeparator))
				{
					// Stamping before acting also blocks the move handlers below for the rest of
					// this frame, since Time.time is then less than lastInputTime +
					// inputSeparator.
					lastInputTime = Time.time;
					// Continue acts only while HPGUI.counter is non-zero. When it is zero, the
					// press matches neither of the other rows, so nothing happens, though
					// lastInputTime has still been stamped.
					if(transform.position.y == continueCube.transform.position.y + menuIconOffsetY && HPGUI.counter != 0)
					{
						// Clearing the flag here lets the hidden branch at the end of this same
						// Update park all pieces in this frame.
						unpauseTime = Time.time;
						MainMenuScript.drawPauseMenu = false;
						
						HPGUI.counter = 0;
					}
					else if(transform.position.y == quitCube.transform.position.y + menuIconOffsetY)
					{
						// Ends the application; in the editor this call has no effect.
						Application.Quit();
					}
					else if(transform.position.y == mainMenuCube.transform.position.y + menuIconOffsetY)
					{
						unpauseTime = Time.time;
						MainMenuScript.drawPauseMenu = false;
						// Loads the first scene in the build list. The flag is static and survives
						// the load, so it is cleared beforehand.
						Application.LoadLevel(0);
						
						HPGUI.counter = 0;
					}
				}
				
				
				
				// Down: s, d, stick down or stick right steps the selection continue → quit → main
				// menu → continue, wrapping from the bottom row to the top.
				if((Input.GetKeyDown("s") || Input.GetKeyDown("d") || Input.GetAxisRaw("Vertical") < -0.9f || Input.GetAxisRaw("Horizontal") > 0.9f) && !(Time.time < lastInputTime + inputSeparator))
				{
					// This stamp also stops the up handler below from firing in the same frame.
					lastInputTime = Time.time;
					if(MainMenuScript.playSound)
						AudioSource.PlayClipAtPoint(sound, transform.position, 2);
					// Exact float equality works because, whenever the menu is shown, the icon's y
					// has been assigned from the same cube y plus the same offset it is compared
					// against.
					if(transform.position.y == continueCube.transform.position.y + menuIconOffsetY)
					{
						// The move is written as three assignments, one per axis. The result is
						// the same as placing the icon at the quit cube minus the x and z offsets
						// and plus the y offset.
						transform.position = new Vector3(quitCube.transform.position.x - menuIconOffsetX, transform.position.y, transform.position.z);
						transform.position = new Vector3(transform.position.x, quitCube.transform.position.y + menuIconOffsetY, transform.position.z);
						transform.position = new Vector3(transform.position.x, transform.position.y, quitCube.transform.position.z - menuIconOffsetZ);
						
						// All three labels are recoloured so that only the newly selected one is
						// blue.
						continueText.renderer.material.color = new Color(1, 1, 1);
						quitText.renderer.material.color = new Color(0, 0, 1);
						mainMenuText.renderer.material.color = new Color(1, 1, 1);
					}
					else if(transform.position.y == quitCube.transform.position.y + menuIconOffsetY)
					{
						transform.position = new Vector3(mainMenuCube.transform.position.x - menuIconOffsetX, transform.position.y, transform.position.z);
						transform.position = new Vector3(transform.position.x, mainMenuCube.transform.position.y + menuIconOffsetY, transform.position.z);
						transform.position = new Vector3(transform.position.x, transform.position.y, mainMenuCube.transform.position.z - menuIconOffsetZ);
						
						continueText.renderer.material.color = new Color(1, 1, 1);
						quitText.renderer.material.color = new Color(1, 1, 1);
						mainMenuText.renderer.material.color = new Color(0, 0, 1);
					}
					else if(transform.position.y == mainMenuCube.transform.position.y + menuIconOffsetY)
					{
						transform.position = new Vector3(continueCube.transform.position.x - menuIconOffsetX, transform.position.y, transform.position.z);
						transform.position = new Vector3(transform.position.x, continueCube.transform.position.y + menuIconOffsetY, transform.position.z);
						transform.position = new Vector3(transform.position.x, transform.position.y, continueCube.transform.position.z - menuIconOffsetZ);
						
						continueText.renderer.material.color = new Color(0, 0, 1);
						quitText.renderer.material.color = new Color(1, 1, 1);
						mainMenuText.renderer.material.color = new Color(1, 1, 1);
					}
				}
				
				// Up: w, a, stick up or stick left steps the other way, continue → main menu →
				// quit → continue.
				if((Input.GetKeyDown("w") || Input.GetKeyDown("a") || Input.GetAxisRaw("Vertical") > 0.9f || Input.GetAxisRaw("Horizontal") < -0.9f) && !(Time.time < lastInputTime + inputSeparator))
				{
					lastInputTime = Time.time;
					if(MainMenuScript.playSound)
						AudioSource.PlayClipAtPoint(sound, transform.position, 2);
					if(transform.position.y == continueCube.transform.position.y + menuIconOffsetY)
					{
						transform.position = new Vector3(mainMenuCube.transform.position.x - menuIconOffsetX, transform.position.y, transform.position.z);
						transform.position = new Vector3(transform.position.x, mainMenuCube.transform.position.y + menuIconOffsetY, transform.position.z);
						transform.position = new Vector3(transform.position.x, transform.position.y, mainMenuCube.transform.position.z - menuIconOffsetZ);
						
						continueText.renderer.material.color = new Color(1, 1, 1);
						quitText.renderer.material.color = new Color(1, 1, 1);
						mainMenuText.renderer.material.color = new Color(0, 0, 1);
					}
					else if(transform.position.y == quitCube.transform.position.y + menuIconOffsetY)
					{
						transform.position = new Vector3(continueCube.transform.position.x - menuIconOffsetX, transform.position.y, transform.position.z);
						transform.position = new Vector3(transform.position.x, continueCube.transform.position.y + menuIconOffsetY, transform.position.z);
						transform.position = new Vector3(transform.position.x, transform.position.y, continueCube.transform.position.z - menuIconOffsetZ);
						
						continueText.renderer.material.color = new Color(0, 0, 1);
						quitText.renderer.material.color = new Color(1, 1, 1);
						mainMenuText.renderer.material.color = new Color(1, 1, 1);
					}
					else if(transform.position.y == mainMenuCube.transform.position.y + menuIconOffsetY)
					{
						// Up from main menu, the top row, wraps to quit at the bottom.
						transform.position = new Vector3(quitCube.transform.position.x - menuIconOffsetX, transform.position.y, transform.position.z);
						transform.position = new Vector3(transform.position.x, quitCube.transform.position.y + menuIconOffsetY, transform.position.z);
						transform.position = new Vector3(transform.position.x, transform.position.y, quitCube.transform.position.z - menuIconOffsetZ);
						
						continueText.renderer.material.color = new Color(1, 1, 1);
						quitText.renderer.material.color = new Color(0, 0, 1);
						mainMenuText.renderer.material.color = new Color(1, 1, 1);
					}
				}
			}
		}
		
		// Checked on its own rather than as an else, so a confirm that clears the flag earlier in
		// this Update hides the menu in the same frame. It also runs every frame while the game is
		// unpaused, keeping all pieces parked.
		if(!MainMenuScript.drawPauseMenu)
		{
			mainMenuCube.transform.position = new Vector3(-1000, mainMenuCube.transform.position.y, mainMenuCube.transform.position.z);
			mainMenuCube.transform.position = new Vector3(mainMenuCube.transform.position.x, 30, mainMenuCube.transform.position.z);
			
			continueCube.transform.position = new Vector3(-1000, continueCube.transform.position.y, continueCube.transform.position.z);
			continueCube.transform.position = new Vector3(continueCube.transform.position.x, 20, continueCube.transform.position.z);
			
			quitCube.transform.position = new Vector3(-1000, quitCube.transform.position.y, quitCube.transform.position.z);
			quitCube.transform.position = new Vector3(quitCube.transform.position.x, 10, quitCube.transform.position.z);
			
			
			mainMenuText.transform.position = new Vector3(-1000, mainMenuText.transform.position.y, mainMenuText.transform.position.z);
			mainMenuText.transform.position = new Vector3(mainMenuText.transform.position.x, 30, mainMenuText.transform.position.z);
			
			continueText.transform.position = new Vector3(-1000, continueText.transform.position.y, continueText.transform.position.z);
			continueText.transform.position = new Vector3(continueText.transform.position.x, 20, continueText.transform.position.z);
			
			quitText.transform.position = new Vector3(-1000, quitText.transform.position.y, quitText.transform.position.z);
			quitText.transform.position = new Vector3(quitText.transform.position.x, 10, quitText.transform.position.z);
			
			// Parking the icon at x = -1000 arms the relayout branch for the next time the menu
			// opens.
			transform.position = new Vector3(-1000, transform.position.y, transform.position.z);
			transform.position = new Vector3(transform.position.x, 10, transform.position.z);
			
			
			continueText.renderer.material.color = new Color(1, 1, 1);
			quitText.renderer.material.color = new Color(1, 1, 1);
			mainMenuText.renderer.material.color = new Color(1, 1, 1);
		}
	}
}

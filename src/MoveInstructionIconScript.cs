/*
 * Drives the cursor icon on the instructions screen across three entries: controller, keyboard and
 * main menu. It works like the main menu cursor. Update finds the current entry by exact y match
 * and moves the icon with throttled keyboard or axis input, keeping the static playerIconPos in
 * step. Return acts only on the main menu entry.
 */
using UnityEngine;
using System;

[Serializable]
public class MoveInstructionIconScript : MonoBehaviour
{
	/// <summary>
	/// Static mirror of the icon position; here every move updates all three axes.
	/// </summary>
	public static Vector3 playerIconPos;
	public AudioClip sound;
	public GameObject xboxText;
	public GameObject keyboardText;
	public GameObject mainMenuText;
	/// <summary>
	/// All three entries share one set of offsets. x and y are added and z is subtracted, so the
	/// icon sits 1 unit right of an entry's text and 4 units closer along z. menuIconOffsetY starts
	/// at 0.
	/// </summary>
	public static float menuIconOffsetX = 1;
	public static float menuIconOffsetY;
	public static float menuIconOffsetZ = 4;
	/// <summary>
	/// The -10 start lets the first input through. Later moves are accepted at most once per 0.2 s,
	/// as in the main menu cursor.
	/// </summary>
	float lastInputTime = -10;
	float inputSeparator = 0.2f;
	
	void Awake()
	{
		// The icon starts on the keyboard entry, not the first in the cycle.
		playerIconPos = new Vector3 (keyboardText.transform.position.x + menuIconOffsetX, keyboardText.transform.position.y + menuIconOffsetY, keyboardText.transform.position.z - menuIconOffsetZ);	
		transform.position = new Vector3 (keyboardText.transform.position.x + menuIconOffsetX, keyboardText.transform.position.y + menuIconOffsetY, keyboardText.transform.position.z - menuIconOffsetZ);
	}
	
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown (KeyCode.Joystick1Button0) || Input.GetKeyDown(KeyCode.Joystick2Button0))
		{
			// Only the main menu entry reacts to Return; on the other two entries the press is
			// ignored.
			if(transform.position.y == mainMenuText.transform.position.y + menuIconOffsetY)
			{
				// Loads the scene at build index 0 rather than by name, so it depends on the scene
				// order in the build settings.
				Application.LoadLevel(0);
			}
		}
		// Down or right, with keys firing once per press and axes repeating while held past 0.9.
		if(Input.GetKeyDown("s") || Input.GetKeyDown("d") || Input.GetAxisRaw("Vertical") < -0.9f || Input.GetAxisRaw("Horizontal") > 0.9f)
		{
			// The return ends the whole Update, so an upward input in the same frame is ignored
			// until the interval passes.
			if(Time.time < lastInputTime + inputSeparator)
			return;
			lastInputTime = Time.time;
			
			if(MainMenuScript.playSound == true)
			{
				AudioSource.PlayClipAtPoint(sound, gameObject.transform.position, 2.0f);
			}
		
			// Downward cycle: main menu → controller → keyboard → main menu; else-if allows one
			// step per frame.
			if(transform.position.y == mainMenuText.transform.position.y + menuIconOffsetY)
			{
				transform.position = new Vector3(xboxText.transform.position.x + menuIconOffsetX, transform.position.y, transform.position.z);
				transform.position = new Vector3(transform.position.x, xboxText.transform.position.y + menuIconOffsetY, transform.position.z);
				// z is set as well, because the target entry's z may differ from the current one.
				transform.position = new Vector3(transform.position.x, transform.position.y, xboxText.transform.position.z - menuIconOffsetZ);
				
				playerIconPos.x = xboxText.transform.position.x + menuIconOffsetX;
				playerIconPos.y = xboxText.transform.position.y + menuIconOffsetY;
				playerIconPos.z = xboxText.transform.position.z - menuIconOffsetZ;
			}
			else if(transform.position.y == xboxText.transform.position.y + menuIconOffsetY)
			{
				transform.position = new Vector3(keyboardText.transform.position.x + menuIconOffsetX, transform.position.y, transform.position.z);    
				transform.position = new Vector3(transform.position.x, keyboardText.transform.position.y + menuIconOffsetY, transform.position.z);
				transform.position = new Vector3(transform.position.x, transform.position.y, keyboardText.transform.position.z - menuIconOffsetZ);
				
				playerIconPos.x = keyboardText.transform.position.x + menuIconOffsetX;
				playerIconPos.y = keyboardText.transform.position.y + menuIconOffsetY;
				playerIconPos.z = keyboardText.transform.position.z - menuIconOffsetZ;
			}
			else if(transform.position.y == keyboardText.transform.position.y + menuIconOffsetY)
			{
				transform.position = new Vector3(mainMenuText.transform.position.x + menuIconOffsetX, transform.position.y, transform.position.z);
				transform.position = new Vector3(transform.position.x, mainMenuText.transform.position.y + menuIconOffsetY, transform.position.z);
				transform.position = new Vector3(transform.position.x, transform.position.y, mainMenuText.transform.position.z - menuIconOffsetZ);
				
				playerIconPos.x = mainMenuText.transform.position.x + menuIconOffsetX;
				playerIconPos.y = mainMenuText.transform.position.y + menuIconOffsetY;
				playerIconPos.z = mainMenuText.transform.position.z - menuIconOffsetZ;
			}
		}
		// Mirrors the downward block; if both directions come in one frame, the down block has
		// already updated lastInputTime, so this block returns.
		if(Input.GetKeyDown("w") || Input.GetKeyDown("a") || Input.GetAxisRaw("Vertical") > 0.9f || Input.GetAxisRaw("Horizontal") < -0.9f)
		{
			if(Time.time < lastInputTime + inputSeparator)
			return;
			lastInputTime = Time.time;
			
			if(MainMenuScript.playSound == true)
			{
				AudioSource.PlayClipAtPoint(sound, gameObject.transform.position, 2.0f);
			}
			
			// Upward cycle, the reverse: main menu → keyboard → controller → main menu.
			if(transform.position.y == mainMenuText.transform.position.y + menuIconOffsetY)
			{
				transform.position = new Vector3(keyboardText.transform.position.x + menuIconOffsetX, transform.position.y, transform.position.z);
				transform.position = new Vector3(transform.position.x, keyboardText.transform.position.y + menuIconOffsetY, transform.position.z);
				transform.position = new Vector3(transform.position.x, transform.position.y, keyboardText.transform.position.z - menuIconOffsetZ);
				
				playerIconPos.x = keyboardText.transform.position.x + menuIconOffsetX;
				playerIconPos.y = keyboardText.transform.position.y + menuIconOffsetY;
				playerIconPos.z = keyboardText.transform.position.z - menuIconOffsetZ;
			}
			else if(transform.position.y == xboxText.transform.position.y + menuIconOffsetY)
			{
				transform.position = new Vector3(mainMenuText.transform.position.x + menuIconOffsetX, transform.position.y, transform.position.z);    
				transform.position = new Vector3(transform.position.x, mainMenuText.transform.position.y + menuIconOffsetY, transform.position.z);
				transform.position = new Vector3(transform.position.x, transform.position.y, mainMenuText.transform.position.z - menuIconOffsetZ);
				
				playerIconPos.x = mainMenuText.transform.position.x + menuIconOffsetX;
				playerIconPos.y = mainMenuText.transform.position.y + menuIconOffsetY;
				playerIconPos.z = mainMenuText.transform.position.z - menuIconOffsetZ;
			}
			else if(transform.position.y == keyboardText.transform.position.y + menuIconOffsetY)
			{
				transform.position = new Vector3(xboxText.transform.position.x + menuIconOffsetX, transform.position.y, transform.position.z);
				transform.position = new Vector3(transform.position.x, xboxText.transform.position.y + menuIconOffsetY, transform.position.z);
				transform.position = new Vector3(transform.position.x, transform.position.y, xboxText.transform.position.z - menuIconOffsetZ);
				
				playerIconPos.x = xboxText.transform.position.x + menuIconOffsetX;
				playerIconPos.y = xboxText.transform.position.y + menuIconOffsetY;
				playerIconPos.z = xboxText.transform.position.z - menuIconOffsetZ;
			}
		}
	}
}

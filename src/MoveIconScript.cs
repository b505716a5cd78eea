/*
 * Moves a menu cursor icon between four menu entries (play, instructions, options, quit) and acts
 * on the entry it rests on. Each frame Update reads keyboard keys and gamepad axes. It finds the
 * current entry by comparing the icon's y with each text object's y plus or minus its offset. It
 * then steps the icon to the next or previous entry or loads a scene. Every move also updates the
 * static playerIconPos, and Return loads the scene or quits according to that same y comparison.
 */
using UnityEngine;
using System;

[Serializable]
public class MoveIconScript : MonoBehaviour
{
	/// <summary>
	/// Static copy of the icon position, shared by every instance and readable from other classes
	/// without a reference; Awake sets all three axes, while Update later changes only x and y.
	/// </summary>
	public static Vector3 playerIconPos;
	public AudioClip sound;
	public GameObject playText;
	public GameObject instructionText;
	public GameObject optionText;
	public GameObject quitText;
	/// <summary>
	/// The offsets are static, so one value serves every instance and is used both to place the
	/// icon and to recognise where it is; changing one after the icon is placed stops the y
	/// comparisons from matching. menuIconOffsetY has no initializer and starts at 0.
	/// </summary>
	public static float menuIconOffsetX = 20;
	public static float menuIconOffsetY;
	public static float instructionMenuIconOffsetX = 115;
	public static float optionsMenuIconOffsetX = 70;
	public static float optionsMenuIconOffsety = 15;
	public int paintBlobSpeed;
	public float paintBlobHeight;
	public GameObject splatBlob;
	/// <summary>
	/// Held as object and turned into float with Convert.ToSingle in createExplosion, which yields
	/// 0 for null.
	/// </summary>
	object amtToMove;
	object amtHeight;
	
	/// <summary>
	/// Starting at -10 keeps the first move from being throttled, because Time.time is at least 0
	/// and so never below -10 + 0.2.
	/// </summary>
	float lastInputTime = -10;
	float inputSeparator = 0.2f;
	
	void Awake()
	{
		// Places the icon beside the play entry, 20 units further along z than its text, so the
		// first Update finds it on that entry.
		playerIconPos = new Vector3 (playText.transform.position.x + menuIconOffsetX, playText.transform.position.y - menuIconOffsetY, playText.transform.position.z + 20);	
		transform.position = new Vector3 (playText.transform.position.x + menuIconOffsetX, playText.transform.position.y - menuIconOffsetY, playText.transform.position.z + 20);
	}
	
	void Update()
	{
		// Return and the gamepad buttons fire only on the frame they are pressed.
		if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown (KeyCode.Joystick1Button0) || Input.GetKeyDown(KeyCode.Joystick2Button0))
		{
			// The y values must match exactly, so the icon has to sit at a position written by
			// Awake or by one of the moves below; if no entry matches, Return does nothing.
			if(transform.position.y == playText.transform.position.y - menuIconOffsetY)
			{
				Application.LoadLevel("Levelselect");
			}
			else if(transform.position.y == instructionText.transform.position.y - menuIconOffsetY)
			{
				Application.LoadLevel("InstructionScreen");
			}
			else if(transform.position.y == optionText.transform.position.y + optionsMenuIconOffsety)
			{
				// The options entry is the only one matched with its offset added rather than
				// subtracted, and the moves below place the icon with that same sign.
				Application.LoadLevel("Options");
			}
			else if(transform.position.y == quitText.transform.position.y - menuIconOffsetY)
			{
				Application.Quit();
			}
		}
		// Keys fire once per press, but a raw axis past 0.9 stays true while held, so a held stick
		// or pad repeats the move every inputSeparator seconds.
		if(Input.GetKeyDown("s") || Input.GetKeyDown("d") || Input.GetAxisRaw("Vertical") < -0.9f || Input.GetAxisRaw("Horizontal") > 0.9f)
		{
			// Example: a move accepted at 1.00 s blocks input until 1.20 s, so input at 1.15 s is
			// ignored and input at 1.25 s is accepted. The return leaves Update entirely, which
			// also skips the upward block.
			if(Time.time < lastInputTime + inputSeparator)
			return;
			lastInputTime = Time.time;
          
			// Sound depends on the static flag in MainMenuScript; the move happens either way.
			if(MainMenuScript.playSound == true)
			{
				AudioSource.PlayClipAtPoint(sound, gameObject.transform.position, 2.0f);
			}
		
			// Down or right steps play → instructions → options → quit and wraps back to play;
			// else-if keeps it to one step per frame.
			if(transform.position.y == playText.transform.position.y - menuIconOffsetY)
			{
				// Writing x and then y in two assignments puts the icon at the new entry's column
				// and row while keeping z.
				transform.position = new Vector3(instructionText.transform.position.x + instructionMenuIconOffsetX, transform.position.y, transform.position.z);
				transform.position = new Vector3(transform.position.x, instructionText.transform.position.y - menuIconOffsetY, transform.position.z);
				
				// Only x and y are mirrored here, so playerIconPos.z keeps the value from Awake.
				playerIconPos.x = instructionText.transform.position.x + instructionMenuIconOffsetX;
				playerIconPos.y = instructionText.transform.position.y - menuIconOffsetY;
			}
			else if(transform.position.y == instructionText.transform.position.y - menuIconOffsetY)
			{
				transform.position = new Vector3(optionText.transform.position.x + optionsMenuIconOffsetX, transform.position.y, transform.position.z);    
				transform.position = new Vector3(transform.position.x, optionText.transform.position.y + optionsMenuIconOffsety, transform.position.z);
				
				playerIconPos.x = optionText.transform.position.x + optionsMenuIconOffsetX;
				playerIconPos.y = optionText.transform.position.y + optionsMenuIconOffsety;
			}
			else if(transform.position.y == optionText.transform.position.y + optionsMenuIconOffsety)
			{
				transform.position = new Vector3(quitText.transform.position.x + menuIconOffsetX, transform.position.y, transform.position.z);    
				transform.position = new Vector3(transform.position.x, quitText.transform.position.y - menuIconOffsetY, transform.position.z);
				
				playerIconPos.x = quitText.transform.position.x + menuIconOffsetX;
				playerIconPos.y = quitText.transform.position.y - menuIconOffsetY;
			}
			else if(transform.position.y == quitText.transform.position.y - menuIconOffsetY)
			{
				transform.position = new Vector3(playText.transform.position.x + menuIconOffsetX, transform.position.y, transform.position.z);    
				transform.position = new Vector3(transform.position.x, playText.transform.position.y - menuIconOffsetY, transform.position.z);
				
				playerIconPos.x = playText.transform.position.x + menuIconOffsetX;
				playerIconPos.y = playText.transform.position.y - menuIconOffsetY;
			}
		}
		// If down and up are both pressed in one frame, the down block has just set lastInputTime,
		// so this block's throttle check returns and only the downward move happens.
		if(Input.GetKeyDown("w") || Input.GetKeyDown("a") || Input.GetAxisRaw("Vertical") > 0.9f || Input.GetAxisRaw("Horizontal") < -0.9f)
		{
			if(Time.time < lastInputTime + inputSeparator)
			return;
			lastInputTime = Time.time;
			
			if(MainMenuScript.playSound == true)
			{
				AudioSource.PlayClipAtPoint(sound, gameObject.transform.position, 2.0f);
			}
			
			// Up or left walks the same cycle in reverse: play wraps to quit, then options,
			// instructions, play.
			if(transform.position.y == playText.transform.position.y - menuIconOffsetY)
			{
				transform.position = new Vector3(quitText.transform.position.x + menuIconOffsetX, transform.position.y, transform.position.z);
				transform.position = new Vector3(transform.position.x, quitText.transform.position.y - menuIconOffsetY, transform.position.z);
			
				playerIconPos.x = quitText.transform.position.x + menuIconOffsetX;
				playerIconPos.y = quitText.transform.position.y - menuIconOffsetY;
			}
			else if(transform.position.y == instructionText.transform.position.y - menuIconOffsetY)
			{
				transform.position = new Vector3(playText.transform.position.x + menuIconOffsetX, transform.position.y, transform.position.z);    
				transform.position = new Vector3(transform.position.x, playText.transform.position.y - menuIconOffsetY, transform.position.z);
				
				playerIconPos.x = playText.transform.position.x + menuIconOffsetX;
				playerIconPos.y = playText.transform.position.y - menuIconOffsetY;
			}
			else if(transform.position.y == optionText.transform.position.y + optionsMenuIconOffsety)
			{
				transform.position = new Vector3(instructionText.transform.position.x + instructionMenuIconOffsetX, transform.position.y, transform.position.z);    
				transform.position = new Vector3(transform.position.x, instructionText.transform.position.y - menuIconOffsetY, transform.position.z);
				
				playerIconPos.x = instructionText.transform.position.x + instructionMenuIconOffsetX;
				playerIconPos.y = instructionText.transform.position.y - menuIconOffsetY;
			}
			else if(transform.position.y == quitText.transform.position.y - menuIconOffsetY)
			{
				transform.position = new Vector3(optionText.transform.position.x + optionsMenuIconOffsetX, transform.position.y, transform.position.z);    
				transform.position = new Vector3(transform.position.x, optionText.transform.position.y + optionsMenuIconOffsety, transform.position.z);
				
				playerIconPos.x = optionText.transform.position.x + optionsMenuIconOffsetX;
				playerIconPos.y = optionText.transform.position.y + optionsMenuIconOffsety;
			}
		}
	}
	/// <summary>
	/// Spawns size copies of splatBlob at the icon's position, each shifted by amtToMove on x and
	/// amtHeight on y and tinted green; a size of 0 or less spawns nothing.
	/// </summary>
	public void createExplosion(int size)
    {
        for (int i = 0; i < size; i++)
        {
            GameObject tmp;
            // Every copy starts at the same point, so with equal offsets the copies overlap
            // exactly.
            tmp = (GameObject)Instantiate(splatBlob, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), Quaternion.identity);
            Vector3 movedX = tmp.transform.position;
            movedX.x = tmp.transform.position.x + Convert.ToSingle(amtToMove);
            tmp.transform.position = movedX;
            Vector3 movedY = tmp.transform.position;
            movedY.y = tmp.transform.position.y + Convert.ToSingle(amtHeight);
            tmp.transform.position = movedY;
			// Sets the colour on each copy's own renderer material, with red 0.1, green 1 and blue
			// 0.
			tmp.renderer.material.color = new Color(0.1f, 1, 0.0f);
        }
    }
}

/*
 * Runs a five-option cursor on a screen offering next level, previous level, quit, main menu and
 * level select. Awake parks the cursor on the next-level option. Update moves it through a fixed
 * cycle on directional input and acts on the option under it when a confirm button is pressed.
 * OnGUI prints level statistics read from MainMenuScript. The selection is never stored: each
 * frame it is recovered by comparing the cursor's y with each text's y plus menuIconOffsetY - 1,
 * or plus menuIconOffsetY alone for the levels text.
 */
using UnityEngine;

public class MoveWinInconScript : MonoBehaviour {

	public AudioClip sound;
	public GUISkin gSkin;
	/// <summary>
	/// These are static, so every instance shares them. With the defaults 3, 3, 5, the cursor sits
	/// 3 right of an option's text, 2 above it (3 for the levels text) and 5 lower in z. Changing
	/// them after the cursor is placed leaves its y matching no branch, so input then does nothing.
	/// </summary>
	public static float menuIconOffsetX = 3, menuIconOffsetY = 3, menuIconOffsetZ = 5;
	public GameObject prevLevelText,nextLevelText,mainMenuText,levelsText,quitText;
	/// <summary>
	/// Starts at -10 so the first input is never throttled; inputSeparator is the minimum gap in
	/// seconds between moves.
	/// </summary>
	float lastInputTime = -10, inputSeparator = 0.2f;
	
	/// <summary>
	/// Static copy of the cursor's target, rewritten on every move; for the quit and main menu
	/// options its x or z differs from the transform's.
	/// </summary>
	public static Vector3 playerIconPos;

	int levelCounter;
	
	/// <summary>
	/// Places the cursor on the next-level option before any input: with default offsets at
	/// nextLevelText plus (3, 2, -5), and the same point in playerIconPos.
	/// </summary>
	public virtual void Awake (){
		playerIconPos = new Vector3(nextLevelText.transform.position.x + menuIconOffsetX,nextLevelText.transform.position.y + menuIconOffsetY-1,nextLevelText.transform.position.z - menuIconOffsetZ);
		transform.position = new Vector3(nextLevelText.transform.position.x + menuIconOffsetX,nextLevelText.transform.position.y + menuIconOffsetY-1,nextLevelText.transform.position.z - menuIconOffsetZ);
		levelCounter = 0;
	}
	
	public virtual void Update (){


		// Gamepad buttons and the Return key fire only on the frame they are pressed.
		if( Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.Joystick1Button0) || Input.GetKeyDown(KeyCode.Joystick1Button7))
		{
			// The branches are tested in order and the first match wins, so if two texts share a y
			// the earlier option is chosen. Previous loads scene index
			// MainMenuScript.inGamePreviousLoadedLevel, and next loads that index plus one.
			if(transform.position.y == mainMenuText.transform.position.y + menuIconOffsetY-1 )
				Application.LoadLevel("MainMenu" );
			else if(transform.position.y == prevLevelText.transform.position.y + menuIconOffsetY-1)
				Application.LoadLevel(MainMenuScript.inGamePreviousLoadedLevel);
			else if(transform.position.y == nextLevelText.transform.position.y + menuIconOffsetY-1 )
				Application.LoadLevel(MainMenuScript.inGamePreviousLoadedLevel+1) ;
			else if(transform.position.y == levelsText.transform.position.y + menuIconOffsetY )
				Application.LoadLevel("levelselect" );
			else if(transform.position.y == quitText.transform.position.y + menuIconOffsetY-1 )
				Application.Quit() ;
		}
		
		// Down or right steps next, previous, quit, main menu, levels, then back to next. Axis
		// values past ±0.9 also count, so a held stick repeats a move every inputSeparator
		// seconds, while keys fire once per press.
		if(Input.GetKeyDown("s") || Input.GetKeyDown("d") || Input.GetAxisRaw("Vertical")<-0.9f || Input.GetAxisRaw("Horizontal")>0.9f)
		{
			// This returns from Update, skipping the up block too. If both directions arrive in
			// one frame, the up block fails this same test after the down move and returns, so at
			// most one move happens per frame.
			if(Time.time < lastInputTime+inputSeparator) return;
			lastInputTime = Time.time;
			
			// The clip plays at volume 2 at the cursor's position before the move, and only while
			// MainMenuScript.playSound is true.
			if(MainMenuScript.playSound == true)
				AudioSource.PlayClipAtPoint(sound,transform.position,2);
			
			// Each move replaces x, then y, then z. For example, going from next to previous with
			// default offsets ends at prevLevelText plus (0, 2, -5).
			if(transform.position.y == (nextLevelText.transform.position.y+menuIconOffsetY-1) )
			{
				transform.position = new Vector3((prevLevelText.transform.position.x + menuIconOffsetX)-3, transform.position.y, transform.position.z);
				transform.position = new Vector3(transform.position.x, prevLevelText.transform.position.y + menuIconOffsetY-1, transform.position.z);
				transform.position = new Vector3(transform.position.x, transform.position.y, prevLevelText.transform.position.z - menuIconOffsetZ);

				playerIconPos.x = prevLevelText.transform.position.x + menuIconOffsetX-3;
				playerIconPos.y = prevLevelText.transform.position.y + menuIconOffsetY-1;
				playerIconPos.z = prevLevelText.transform.position.z - menuIconOffsetZ;
			}
			else if(transform.position.y == (prevLevelText.transform.position.y+menuIconOffsetY-1) )
			{
				// With default offsets the cursor lands 5 left of quitText and 11 below it in z,
				// while playerIconPos takes quitText's own x and z.
				transform.position = new Vector3((quitText.transform.position.x + menuIconOffsetX)-8, transform.position.y, transform.position.z);
				transform.position = new Vector3(transform.position.x, quitText.transform.position.y + menuIconOffsetY-1, transform.position.z);
				transform.position = new Vector3(transform.position.x, transform.position.y, quitText.transform.position.z - 11);

				playerIconPos.x = quitText.transform.position.x + menuIconOffsetX-3;
				playerIconPos.y = quitText.transform.position.y + menuIconOffsetY-1;
				playerIconPos.z = quitText.transform.position.z;
			}
			else if(transform.position.y == (quitText.transform.position.y+menuIconOffsetY-1) )
			{
				transform.position = new Vector3(mainMenuText.transform.position.x + menuIconOffsetX, transform.position.y, transform.position.z);
				transform.position = new Vector3(transform.position.x, mainMenuText.transform.position.y + menuIconOffsetY-1, transform.position.z);
				// With default offsets the cursor's z is mainMenuText.z + 8, but playerIconPos.z
				// is mainMenuText.z - 5.
				transform.position = new Vector3(transform.position.x, transform.position.y, (mainMenuText.transform.position.z + menuIconOffsetZ)+3);

				playerIconPos.x = mainMenuText.transform.position.x + menuIconOffsetX;
				playerIconPos.y = mainMenuText.transform.position.y + menuIconOffsetY-1;
				playerIconPos.z = mainMenuText.transform.position.z - menuIconOffsetZ;
			}
			else if(transform.position.y == (levelsText.transform.position.y+menuIconOffsetY) )
			{
				transform.position = new Vector3(nextLevelText.transform.position.x + menuIconOffsetX, transform.position.y, transform.position.z);
				transform.position = new Vector3(transform.position.x, nextLevelText.transform.position.y + menuIconOffsetY-1, transform.position.z);
				transform.position = new Vector3(transform.position.x, transform.position.y, nextLevelText.transform.position.z - menuIconOffsetZ);

				playerIconPos.x = nextLevelText.transform.position.x + menuIconOffsetX;
				playerIconPos.y = nextLevelText.transform.position.y + menuIconOffsetY-1;
				playerIconPos.z = nextLevelText.transform.position.z - menuIconOffsetZ;
			}
			else if(transform.position.y== mainMenuText.transform.position.y+menuIconOffsetY-1)
			{
				transform.position = new Vector3((levelsText.transform.position.x + menuIconOffsetX), transform.position.y, transform.position.z);
				// The levels option is placed menuIconOffsetY above its text, without the -1,
				// matching the test used to recognise it.
				transform.position = new Vector3(transform.position.x, levelsText.transform.position.y + menuIconOffsetY, transform.position.z);
				transform.position = new Vector3(transform.position.x, transform.position.y, (levelsText.transform.position.z - menuIconOffsetZ));
				playerIconPos.x = levelsText.transform.position.x + menuIconOffsetX;
				playerIconPos.y = levelsText.transform.position.y + menuIconOffsetY;
				playerIconPos.z = levelsText.transform.position.z - menuIconOffsetZ;
			}
			
			
		}
		
		// Up or left walks the same cycle backwards: main menu, quit, previous, next, levels, then
		// main menu. Each target repeats the down block's coordinates, so both directions land on
		// identical positions.
		if(Input.GetKeyDown("w") || Input.GetKeyDown("a") || Input.GetAxisRaw("Vertical")>0.9f || Input.GetAxisRaw("Horizontal")<-0.9f)
		{
			if(Time.time < lastInputTime+inputSeparator) return;
			lastInputTime = Time.time;
			
			if(MainMenuScript.playSound == true)
				AudioSource.PlayClipAtPoint(sound,transform.position,2);
			
			if(transform.position.y == (mainMenuText.transform.position.y+menuIconOffsetY-1) )
			{
				transform.position = new Vector3((quitText.transform.position.x + menuIconOffsetX)-8, transform.position.y, transform.position.z);
				transform.position = new Vector3(transform.position.x, quitText.transform.position.y + menuIconOffsetY-1, transform.position.z);
				transform.position = new Vector3(transform.position.x, transform.position.y, quitText.transform.position.z - 11);

				playerIconPos.x = quitText.transform.position.x + menuIconOffsetX-3;
				playerIconPos.y = quitText.transform.position.y + menuIconOffsetY-1;
				playerIconPos.z = quitText.transform.position.z;
			}
			else if(transform.position.y == (nextLevelText.transform.position.y+menuIconOffsetY-1) )
			{
				transform.position = new Vector3((levelsText.transform.position.x + menuIconOffsetX), transform.position.y, transform.position.z);
				transform.position = new Vector3(transform.position.x, (levelsText.transform.position.y + menuIconOffsetY), transform.position.z);
				transform.position = new Vector3(transform.position.x, transform.position.y, (levelsText.transform.position.z - menuIconOffsetZ));

				playerIconPos.x = levelsText.transform.position.x + menuIconOffsetX;
				playerIconPos.y = levelsText.transform.position.y + menuIconOffsetY;
				playerIconPos.z = levelsText.transform.position.z - menuIconOffsetZ;
			}
			else if(transform.position.y == (prevLevelText.transform.position.y+menuIconOffsetY-1) )
			{
				transform.position = new Vector3(nextLevelText.transform.position.x + menuIconOffsetX, transform.position.y, transform.position.z);
				transform.position = new Vector3(transform.position.x, nextLevelText.transform.position.y + menuIconOffsetY-1, transform.position.z);
				transform.position = new Vector3(transform.position.x, transform.position.y, nextLevelText.transform.position.z - menuIconOffsetZ);

				playerIconPos.x = nextLevelText.transform.position.x + menuIconOffsetX;
				playerIconPos.y = nextLevelText.transform.position.y + menuIconOffsetY-1;
				playerIconPos.z = nextLevelText.transform.position.z - menuIconOffsetZ;
			}
			else if(transform.position.y == (quitText.transform.position.y+menuIconOffsetY-1) )
			{
				transform.position = new Vector3((prevLevelText.transform.position.x + menuIconOffsetX)-3, transform.position.y, transform.position.z);
				transform.position = new Vector3(transform.position.x, prevLevelText.transform.position.y + menuIconOffsetY-1, transform.position.z);
				transform.position = new Vector3(transform.position.x, transform.position.y, prevLevelText.transform.position.z - menuIconOffsetZ);

				playerIconPos.x = prevLevelText.transform.position.x + menuIconOffsetX-3;
				playerIconPos.y = prevLevelText.transform.position.y + menuIconOffsetY-1;
				playerIconPos.z = prevLevelText.transform.position.z - menuIconOffsetZ;
			}
			else if(transform.position.y == (levelsText.transform.position.y+menuIconOffsetY) )
			{
				transform.position = new Vector3(mainMenuText.transform.position.x + menuIconOffsetX, transform.position.y, transform.position.z);
				transform.position = new Vector3(transform.position.x, mainMenuText.transform.position.y + menuIconOffsetY-1, transform.position.z);
				transform.position = new Vector3(transform.position.x, transform.position.y, (mainMenuText.transform.position.z + menuIconOffsetZ)+3);

				playerIconPos.x = mainMenuText.transform.position.x + menuIconOffsetX;
				playerIconPos.y = mainMenuText.transform.position.y + menuIconOffsetY-1;
				playerIconPos.z = mainMenuText.transform.position.z - menuIconOffsetZ;
			}
		}
	}
	
	public virtual void OnGUI (){
		GUI.skin = gSkin;
		// Draws four values at fixed pixel positions using gSkin: death count, level time floored
		// to whole seconds (12.7 shows as 12), level count and collectables.
		GUI.Label(new Rect(370.1001f,520.4904f,300,50),(MainMenuScript.levelDeathCount).ToString());
		GUI.Label(new Rect(370.1001f,550.4904f,300,50),(Mathf.Floor(MainMenuScript.levelTime)).ToString());
		GUI.Label(new Rect(370.1001f,580.4904f,300,50),(MainMenuScript.levelCount).ToString());
		GUI.Label(new Rect(370.1001f,660.4904f,300,50),(MainMenuScript.levelCollectables).ToString());
	}
}

using System;
using UnityEngine;

[Serializable]
public class HPGUI : MonoBehaviour
{
	/// <summary>
	/// Acts as a latch: the pause menu can open only while counter is 0, and it stays closed to
	/// further presses until counter is reset to 0.
	/// </summary>
	public static int counter=0;
	public static bool drawMenu;     
	public GUISkin gSkin;   
	public Texture2D	backdrop;
	
		
	private float inputSeparator = 0.15f;
	
	public void Update()
	{
		if( PlatformerController.playerDead == false )
		{
			// Escape, P, Return or gamepad button 7 pauses the game, but never on the level select
			// scene or while the player is dead.
			if( (Application.loadedLevelName != "Levelselect")  && ( (Input.GetKeyDown(KeyCode.Escape))  ||  (Input.GetKeyDown("p"))  ||  (Input.GetKeyDown(KeyCode.Return))  ||  (Input.GetKeyDown(KeyCode.JoystickButton7))  )  )
			{
				
				// wait a certain amount of time upon using escape menu before it allows you to open another one. This prevents rapid succession escape menu closing and reopening.
				if(	( Time.time >= MoveIconPausedScript.unpauseTime + inputSeparator) && counter == 0			)	{

							counter = 1;
							MainMenuScript.drawPauseMenu = true;
				

	                 }
            }   
						
		}

	}
	
        public void OnGUI () 
        {
        	 GUI.skin = gSkin;
        	
        	GUIStyle backdropStyle = new GUIStyle();
        	backdropStyle.normal.background = backdrop;
        	





          if( MainMenuScript.drawPauseMenu == true )
          {
      	   // The backdrop is twice the screen height wide and as tall as the screen, with x offset
      	   // (width minus 2·height)·0.75; on 1920x1080 this gives x = -180, width 2160.
      	   GUI.Label(new Rect( (UnityEngine.Screen.width - UnityEngine.Screen.height*2) * 0.75F , 0, UnityEngine.Screen.height * 2, UnityEngine.Screen.height ),"",backdropStyle);
          
          }
        
        }
}

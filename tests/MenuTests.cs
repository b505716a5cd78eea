/*
 * Checks the menu screens by building each one from bare objects plus the script under test,
 * loading it, and driving it through the host with key presses, held buttons, axis values and
 * mouse clicks. Key makes each call exactly one move by waiting out the input gap. Lit checks that
 * only the entry at the given index shows the highlight colour and every other entry shows the
 * plain one. MainMenu, Options and Pause build their screens and return the entries in cursor
 * order. Tests then read Application.requestedLevel and quitRequested to see what a choice did.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest {
	static readonly Color Blue = new Color(0, 0, 1), Red = new Color(1, 0, 0);

	// Presses a key for one frame, then lets the menus' input gap pass.
	static void Key(string key) {
		Host.Press(key);
		Host.Frame();
		Host.Run(0.25f);
	}

	static GameObject Music() {
		GameObject music = Make("Music", 0, 0, typeof(AudioSource), typeof(MenuSoundController), typeof(MainMenuScript));
		// The music source is marked as playing so that the sound-off option has something to
		// stop.
		music.audio.isPlaying = true;
		Get<MainMenuScript>(music).soundObject = music;
		return music;
	}

	static GameObject[] MainMenu() {
		MoveIconScript icon = Make("Icon", 0, 0, typeof(MoveIconScript)).GetComponent<MoveIconScript>();
		icon.sound = new AudioClip();
		// The entries' heights do not follow list order, since Options sits below Quit; the cursor
		// tests expect moves to follow list order.
		GameObject[] entries = {
			Make("Play", 0, 10, typeof(PlayScript)), Make("Instructions", 0, 5, typeof(GoToInstructionsScript)),
			Make("Options", 0, -15, typeof(GoToOptions)), Make("Quit", 0, -5, typeof(QuitGame)) };
		icon.playText = entries[0];
		icon.instructionText = entries[1];
		icon.optionText = entries[2];
		icon.quitText = entries[3];
		Make("Title", 0, 20, typeof(TitleScript));
		Music();
		Host.Load();
		return entries;
	}

	static void Lit(GameObject[] entries, int lit, Color on, Color off) {
		for (int i = 0; i < entries.Length; i++)
			Assert.Equal(i == lit ? on : off, entries[i].renderer.material.color);
	}

	[Fact]
	public void TheMainMenuCursorCyclesAndLoadsTheEntry() {
		GameObject[] entries = MainMenu();
		Host.Frame();
		Lit(entries, 0, Green, White);
		int[] forward = { 1, 2, 3, 0 };
		foreach (int lit in forward) {
			Key("s");
			Lit(entries, lit, Green, White);
		}
		// The four moves leave four played sounds.
		Assert.Equal(4, AudioSource.played.Count);
		Key("w");
		// w from the first entry wraps back to the last one.
		Lit(entries, 3, Green, White);
		Key("Return");
		// The last entry asks the application to quit instead of loading a level.
		Assert.True(Application.quitRequested);
	}

	[Theory]
	[InlineData("d", 0, "Levelselect")]
	[InlineData("d", 1, "InstructionScreen")]
	[InlineData("d", 2, "Options")]
	[InlineData("a", 2, "Options")]
	public void TheMainMenuLoadsTheEntryUnderTheCursor(string step, int steps, string level) {
		// Two steps either way from the first of four entries land on index 2, so both two-step
		// rows expect Options.
		MainMenu();
		for (int i = 0; i < steps; i++)
			Key(step);
		Key("Return");
		Assert.Equal(level, Application.requestedLevel);
	}

	[Fact]
	public void AConfirmButtonHeldFromTheLastScreenLoadsNothingUntilPressedAgain() {
		// The confirm button is held from before the menu exists, so the menu's first frames see
		// it down without a fresh press.
		Host.Hold("Joystick1Button0");
		Host.Frame();
		MainMenu();
		Frames(2);
		// Two frames of a held button load nothing; only a release followed by a new press picks
		// the first entry.
		Assert.Null(Application.requestedLevel);
		Host.Release("Joystick1Button0");
		Key("Joystick1Button0");
		Assert.Equal("Levelselect", Application.requestedLevel);
	}

	[Fact]
	public void AMenuMoveWithinAFifthOfASecondIsIgnoredAndTheStickMovesToo() {
		GameObject[] entries = MainMenu();
		Host.Axis("Vertical", -1);
		Host.Frame();
		// With the stick held down, the cursor has made one move after 0.15 seconds and a second
		// move after 0.1 seconds more, so holding the stick repeats only after the gap.
		Host.Run(0.15f);
		Lit(entries, 1, Green, White);
		Host.Run(0.1f);
		Lit(entries, 2, Green, White);
		Host.Axis("Vertical", 0);
		Host.Run(0.25f);
		MainMenuScript.playSound = false;
		AudioSource.played.Clear();
		Key("s");
		Lit(entries, 3, Green, White);
		// With playSound off, a move makes no sound.
		Assert.Empty(AudioSource.played);

		entries[3].transform.position = new Vector3(0, -5.001f, 0);
		Key("Return");
		// Nudging Quit off its y of -5 leaves no entry lit, and Return then does not quit.
		Lit(entries, -1, Green, White);
		Assert.False(Application.quitRequested);
	}

	static GameObject[] Options(out GameObject soundOn, out GameObject soundOff, out GameObject music) {
		MoveIconOnOptionsScript icon = Make("Icon", 0, 0, typeof(MoveIconOnOptionsScript)).GetComponent<MoveIconOnOptionsScript>();
		icon.sound = new AudioClip();
		GameObject main = Make("MainMenu", 0, 10, typeof(MainMenuTextScript)), levels = Make("Levels", 0, 5, typeof(LevelTextScript));
		GameObject sound = Make("Sound", 0, 0), credits = Make("Credits", 0, -5, typeof(CreditsTextScript));
		Get<MainMenuTextScript>(main).mainCubeText = icon.mainMenuText = main;
		Get<LevelTextScript>(levels).levelCubeText = icon.levelText = levels;
		Get<CreditsTextScript>(credits).creditsCubeText = icon.creditText = credits;
		icon.soundText = sound;
		soundOn = Make("SoundOn", 0, 0, typeof(soundOnTextScript));
		soundOff = Make("SoundOff", 0, 0, typeof(soundOffTextScript));
		Get<soundOnTextScript>(soundOn).soundCubeText = Get<soundOffTextScript>(soundOff).soundCubeText = sound;
		Make("Title", 0, 20, typeof(OptionTitleTextScript), typeof(OptionsScript));
		music = Music();
		Host.Load();
		return new[] { main, levels, soundOn, credits };
	}

	[Fact]
	public void OptionsStepsItsEntriesAndReturnOnSoundTurnsItOffAndOn() {
		GameObject[] entries = Options(out GameObject soundOn, out GameObject soundOff, out GameObject music);
		Host.Frame();
		Lit(entries, 0, Blue, White);
		Key("s");
		Lit(entries, 1, Blue, White);
		Key("s");
		Lit(entries, 2, Blue, White);
		// While the cursor is on the sound entry, the music volume reads 0.4.
		Assert.Equal(0.4f, music.audio.volume);

		Key("Return");
		Assert.False(MainMenuScript.playSound);
		Assert.Equal(1000, soundOn.transform.position.x);
		Assert.Equal(387.0299f, soundOff.transform.position.x);
		Assert.Equal(Blue, soundOff.renderer.material.color);
		// Return on the sound entry turns sound off: the on label moves out to x = 1000, the off
		// label takes its place lit in blue, and the music is muted and stopped.
		Assert.Equal(0, music.audio.volume);
		Assert.False(music.audio.isPlaying);
		int clicks = AudioSource.played.Count;
		Key("s");
		Key("w");
		// Moves make no clicks while sound is off.
		Assert.Equal(clicks, AudioSource.played.Count);

		Key("Return");
		Assert.True(MainMenuScript.playSound);
		Assert.Equal(387.0299f, soundOn.transform.position.x);
		Assert.Equal(1000, soundOff.transform.position.x);
		// A second Return swaps the labels back and restores the volume to 0.4.
		Assert.Equal(0.4f, music.audio.volume);
	}

	[Theory]
	[InlineData(0, 0)]
	[InlineData(1, "Levelselect")]
	[InlineData(3, "creditsScreen")]
	[InlineData(4, 0)]
	public void OptionsLoadsItsOtherEntries(int steps, object level) {
		// Four entries wrap, so four steps land back on the first entry; level is compared as an
		// object because requestedLevel holds a level index for some entries and a scene name for
		// others.
		Options(out _, out _, out _);
		for (int i = 0; i < steps; i++)
			Key("s");
		Key("Return");
		Assert.Equal(level, Application.requestedLevel);
	}

	[Fact]
	public void InstructionsBringTheChosenHelpPageForward() {
		MoveInstructionIconScript icon = Make("Icon", 0, 0, typeof(MoveInstructionIconScript)).GetComponent<MoveInstructionIconScript>();
		GameObject main = Make("MainMenu", 0, 10, typeof(InGameMainMenuScript)), xbox = Make("Xbox", 0, 5, typeof(xBoxAndKeyBoardText));
		GameObject keyboard = Make("Keyboard", 0, 2, typeof(xBoxAndKeyBoardText));
		GameObject xboxHelp = Make("XboxHelp", 0, 0), keyboardHelp = Make("KeyboardHelp", 0, 0);
		Get<InGameMainMenuScript>(main).mainMenuCubeText = icon.mainMenuText = main;
		icon.xboxText = xbox;
		icon.keyboardText = keyboard;
		foreach (GameObject row in new[] { xbox, keyboard }) {
			xBoxAndKeyBoardText label = Get<xBoxAndKeyBoardText>(row);
			label.xBoxAndKeyBoardCubeText = row;
			label.xBoxControls = xbox;
			label.keyBoardControls = keyboard;
			label.xBoxControlsIns = xboxHelp;
			label.keyBoardControlsIns = keyboardHelp;
		}
		Make("Title", 0, 20, typeof(instructionTitleTextScript), typeof(instructionScript));
		Host.Load();
		Host.Frame();
		GameObject[] entries = { main, xbox, keyboard };
		Lit(entries, 2, Red, White);
		// The keyboard row starts lit, with its help page at z = 40.02352 and the other page at
		// 40.48661; choosing the other row swaps the two values.
		Assert.Equal(40.02352f, keyboardHelp.transform.position.z);
		Assert.Equal(40.48661f, xboxHelp.transform.position.z);
		Key("s");
		// s from the last entry wraps to the first.
		Lit(entries, 0, Red, White);
		Key("s");
		Lit(entries, 1, Red, White);
		Assert.Equal(40.02352f, xboxHelp.transform.position.z);
		Assert.Equal(40.48661f, keyboardHelp.transform.position.z);
		Key("w");
		Lit(entries, 0, Red, White);
		Key("Return");
		Assert.Equal(0, Application.requestedLevel);

		Assert.Contains(GUI.drawn, d => d.text == "SUPER PAINT FUN GAME INSTRUCTIONS");
		// Besides the title, the screen draws a box with empty text whose width is twice the
		// screen height.
		Assert.Contains(GUI.drawn, d => d.text == "" && d.rect.width == 2 * UnityEngine.Screen.height);
		Host.Click(170, 360);
		Host.Frame();
		// Clicks at these two screen points load level 3 and then level 0.
		Assert.Equal(3, Application.requestedLevel);
		Host.Click(170, 300);
		Host.Frame();
		Assert.Equal(0, Application.requestedLevel);
	}

	[Fact]
	public void CreditsToggleBetweenItsTwoStops() {
		moveCreditsIcon icon = Make("Icon", 0, 0, typeof(moveCreditsIcon)).GetComponent<moveCreditsIcon>();
		GameObject main = Make("MainMenu", 0, 5, typeof(InGameMainMenuScript)), options = Make("Options", 0, 0, typeof(InGameOptionTextScript));
		Get<InGameMainMenuScript>(main).mainMenuCubeText = icon.mainMenuText = main;
		Get<InGameOptionTextScript>(options).optionCubeText = icon.optionText = options;
		GameObject[] names = { Make("Ray", 0, 0, typeof(rayJoshtextScript)), Make("Pritanex", 0, 0, typeof(pritanexBrisanixTextScirpt)), Make("Bob", 0, 0, typeof(bobtextScript)) };
		Host.Load();
		// Each credit label takes its own colour on load.
		Assert.Equal(new[] { Red, new Color(0, 1, 0), new Color(1, 0.471f, 0) }, Array.ConvertAll(names, n => n.renderer.material.color));
		Host.Frame();
		GameObject[] entries = { main, options };
		Lit(entries, 0, Red, White);
		Key("s");
		Lit(entries, 1, Red, White);
		Key("Return");
		// Return on the options entry loads level 1, and Return on the main menu entry loads level
		// 0.
		Assert.Equal(1, Application.requestedLevel);
		Key("w");
		Lit(entries, 0, Red, White);
		Key("Return");
		Assert.Equal(0, Application.requestedLevel);
	}

	[Fact]
	public void LevelSelectButtonsAndPortalsLoadTheirLevels() {
		GameObject select = Make("LevelSelect", 0, 0, typeof(LevelsScript), typeof(LevelTitleTextScript));
		Collider player = Tagged("Player Controller", 0, 0, typeof(BoxCollider)).collider;
		Collider other = Tagged("Cube", 0, 0, typeof(BoxCollider)).collider;
		Host.Load();
		Assert.Equal(new Color(0, 0, 0), select.renderer.material.color);
		// Each tuple is a click position and the level it must load; the last four are spread
		// across one box and all load level 3.
		foreach (var (x, y, level) in new[] { (170, 300, 0), (170, 360, 1), (570, 280, 3), (672, 280, 3), (570, 436, 3), (672, 436, 3) }) {
			Host.Click(x, y);
			Host.Frame();
			Assert.Equal(level, Application.requestedLevel);
		}
		for (int n = 1; n <= 17; n++) {
			// The fifteen numbered portal scripts are looked up by name in the Game assembly;
			// numbers 16 and 17 stand for the menu and options portals.
			Type portal = n <= 15 ? Type.GetType("levelNum" + n + "Script, Game") : n == 16 ? typeof(levelMenuScript) : typeof(leveloptionsScript);
			GameObject door = Make("Portal", 0, 0, portal);
			// Cleared first so that a non-player contact is seen to load nothing.
			Application.requestedLevel = null;
			door.SendMessage("OnTriggerEnter", other);
			Assert.Null(Application.requestedLevel);
			door.SendMessage("OnTriggerEnter", player);
			// Numbered portal n loads level n + 2, so portal 15 loads 17; the menu portal loads 0
			// and the options portal loads 1.
			Assert.Equal(n <= 15 ? n + 2 : n - 16, Application.requestedLevel);
		}
	}

	static GameObject[] Pause(out GameObject[] labels) {
		GameObject hud = Make("HUD", 0, 0, typeof(HPGUI));
		MoveIconPausedScript icon = Make("Icon", 0, 0, typeof(MoveIconPausedScript)).GetComponent<MoveIconPausedScript>();
		GameObject[] texts = { icon.continueText = Make("Continue", 0, 0), icon.quitText = Make("Quit", 0, 0), icon.mainMenuText = Make("MainMenu", 0, 0) };
		icon.continueCube = Make("ContinueCube", 0, 0);
		icon.quitCube = Make("QuitCube", 0, 0);
		icon.mainMenuCube = Make("MainMenuCube", 0, 0);
		labels = new[] { Make("Paused", 0, 0, typeof(GamePausedTextScript)), Make("ContinueLabel", 0, 0, typeof(ContinueTextScript)),
			Make("MenuLabel", 0, 0, typeof(InGAmeMenuTextScript)), Make("QuitLabel", 0, 0, typeof(inGameQuitTextScript)) };
		Host.Load();
		// Half a second passes so the input gap is over before the first key.
		Host.Run(0.5f);
		return texts;
	}

	[Theory]
	[InlineData("Escape", 0)]
	[InlineData("p", 1)]
	[InlineData("Return", 2)]
	public void ThePauseMenuContinuesQuitsOrGoesToTheMainMenu(string pause, int choice) {
		GameObject[] texts = Pause(out GameObject[] labels);
		Assert.Equal(1000, labels[0].transform.position.x);
		Key(pause);
		Assert.True(MainMenuScript.drawPauseMenu);
		// Opening the pause menu moves the four labels in from x = 1000 to these positions.
		Assert.Equal(new[] { -6.308852f, -15.39465f, -12.43357f, -16.23637f }, Array.ConvertAll(labels, l => l.transform.position.x));
		Assert.Contains(GUI.drawn, d => d.rect.width == 2 * UnityEngine.Screen.height);
		Lit(texts, 0, Blue, White);
		Key("s");
		Key("s");
		Key("s");
		// Three entries wrap, so three moves return to the first.
		Lit(texts, 0, Blue, White);
		for (int i = 0; i < choice; i++)
			Key("s");
		Lit(texts, choice, Blue, White);
		Key("Return");
		// Quit asks the application to quit and leaves the menu drawn; the other two choices close
		// the menu, reset HPGUI.counter and move the continue label back out to x = 1000, and the
		// main menu choice also loads level 0.
		Assert.Equal(choice != 1, !MainMenuScript.drawPauseMenu);
		Assert.Equal(choice == 1, Application.quitRequested);
		Assert.Equal(choice == 2 ? 0 : null, Application.requestedLevel);
		if (choice != 1) {
			Assert.Equal(0, HPGUI.counter);
			Assert.Equal(1000, labels[1].transform.position.x);
		}
	}

	[Fact]
	public void PauseOpensOnlyOutsideLevelSelectWhileAliveAfterTheGapAndOnceUntilContinued() {
		Pause(out _);
		Application.loadedLevelName = "Levelselect";
		Key("Escape");
		// Escape does nothing on the level select screen or while the player is dead.
		Assert.False(MainMenuScript.drawPauseMenu);
		Application.loadedLevelName = "Level1";
		PlatformerController.playerDead = true;
		Key("Escape");
		Assert.False(MainMenuScript.drawPauseMenu);
		PlatformerController.playerDead = false;

		Key("Escape");
		Host.Press("Return");
		Host.Frame();
		// Return on the first entry continues and closes the menu.
		Assert.False(MainMenuScript.drawPauseMenu);
		Frames(8);
		Host.Press("p");
		Host.Frame();
		// Eight frames after continuing, p is still inside the gap and is ignored; 0.1 seconds
		// later it opens the menu.
		Assert.False(MainMenuScript.drawPauseMenu);
		Host.Run(0.1f);
		Key("p");
		Assert.True(MainMenuScript.drawPauseMenu);

		MainMenuScript.drawPauseMenu = false;
		Key("p");
		// When the flag is cleared directly instead of by continuing, p does not reopen the menu.
		Assert.False(MainMenuScript.drawPauseMenu);
		MainMenuScript.drawPauseMenu = true;
		HPGUI.counter = 0;
		Key("Return");
		// With counter zeroed and the flag set directly, Return leaves the menu open.
		Assert.True(MainMenuScript.drawPauseMenu);

		MainMenuScript.drawPauseMenu = false;
		HPGUI.counter = 0;
		Host.Frame();
		Host.Hold("JoystickButton7");
		Host.Run(0.5f);
		// A held JoystickButton7 also opens the menu once the gap has passed.
		Assert.True(MainMenuScript.drawPauseMenu);
	}

	[Fact]
	public void ReachingTheEndAddsTheLevelToTheGameAndTheWinScreenOffersTheNext() {
		Make("End", 0, 0, typeof(BoxCollider), typeof(TouchEnd));
		Host.Load();
		MainMenuScript.levelTime = 12.75f;
		MainMenuScript.levelDeathCount = 2;
		MainMenuScript.levelCollectables = 1;
		GameObject.FindGameObjectWithTag("Untagged").SendMessage("OnTriggerEnter", Tagged("Player Controller", 0, 0, typeof(BoxCollider)).collider);
		Assert.Equal("LevelsCompleted", Application.requestedLevel);
		// Reaching the end leaves game totals of 12.75 seconds, 1 collectable and 2 deaths, a
		// level count of 1, and 3 as the previous level.
		Assert.Equal((12.75f, 1, 2, 1, 3), (MainMenuScript.gameTime, MainMenuScript.gameCollectables, MainMenuScript.gameDeathCount, MainMenuScript.levelCount, MainMenuScript.inGamePreviousLoadedLevel));

		// The win screen is built in a fresh scene and is expected to show the time total set
		// above.
		Host.NewScene();
		MoveWinInconScript icon = Make("Icon", 0, 0, typeof(MoveWinInconScript)).GetComponent<MoveWinInconScript>();
		GameObject[] cubes = { Make("NextCube", 0, 0), Make("PrevCube", 0, 0), Make("QuitCube", 0, 0), Make("MenuCube", 0, 0), Make("LevelsCube", 0, 0) };
		icon.nextLevelText = Make("Next", 0, 10, typeof(nextLevelTextScript));
		icon.prevLevelText = Make("Prev", 0, 6, typeof(prevLevelTextScript));
		icon.quitText = Make("Quit", 0, 2, typeof(quitTextScript));
		icon.mainMenuText = Make("Menu", 0, -3, typeof(menuTextScript));
		icon.levelsText = Make("Levels", 0, -7, typeof(levelsTextScript));
		Get<nextLevelTextScript>(icon.nextLevelText).textCube = Get<nextLevelTextScript>(icon.nextLevelText).leveltextCube = cubes[0];
		Get<prevLevelTextScript>(icon.prevLevelText).textCube = Get<prevLevelTextScript>(icon.prevLevelText).leveltextCube = cubes[1];
		Get<quitTextScript>(icon.quitText).textCube = cubes[2];
		Get<menuTextScript>(icon.mainMenuText).textCube = cubes[3];
		Get<levelsTextScript>(icon.levelsText).textCube = cubes[4];
		Make("Success", 0, 20, typeof(successTextScript));
		Host.Load();
		Host.Frame();
		// The 12.75 second total is shown as 12, with the fraction dropped.
		Assert.Contains(GUI.drawn, d => d.text == "12");
		// Next loads level 4 and previous loads level 3; quit loads nothing but asks to quit, and
		// the last two entries load scenes by name.
		object[] loads = { 4, 3, null, "MainMenu", "levelselect" };
		for (int entry = 0; entry < 5; entry++) {
			Lit(cubes, entry, new Color(0, 1, 0), Blue);
			Application.requestedLevel = null;
			Key("Return");
			Assert.Equal(loads[entry], Application.requestedLevel);
			Assert.Equal(entry == 2, Application.quitRequested);
			Application.quitRequested = false;
			Key("s");
		}
		// Five entries wrap back to the first after five moves.
		Lit(cubes, 0, new Color(0, 1, 0), Blue);
	}

	[Fact]
	public void TouchEndCountsANewLevelOnceAndTheFifteenthWins() {
		GameObject end = Make("End", 0, 0, typeof(BoxCollider), typeof(TouchEnd));
		Collider player = Tagged("Player Controller", 0, 0, typeof(BoxCollider)).collider;
		Host.Load();
		end.SendMessage("OnTriggerEnter", Tagged("Cube", 0, 0, typeof(BoxCollider)).collider);
		Assert.Null(Application.requestedLevel);
		end.SendMessage("OnTriggerEnter", player);
		end.SendMessage("OnTriggerEnter", player);
		// A cube contact loads nothing, and two player contacts count the level only once.
		Assert.Equal(1, MainMenuScript.levelCount);
		Assert.Equal(4, MainMenuScript.prevLoadedLevel);
		MainMenuScript.levelCount = 15;
		end.SendMessage("OnTriggerEnter", player);
		// Once fifteen levels are counted, the end loads the win scene instead.
		Assert.Equal("winLevel", Application.requestedLevel);
	}

	[Fact]
	public void TheGameCompleteScreenCyclesItsEntriesAndShowsTheGamesTotals() {
		MoveCompleteLevelIcon icon = Make("Icon", 0, 0, typeof(MoveCompleteLevelIcon)).GetComponent<MoveCompleteLevelIcon>();
		icon.playText = Make("Play", 0, 10);
		icon.mainMenuText = Make("Menu", 0, 5);
		icon.optionText = Make("Options", 0, 0);
		icon.quitText = Make("Quit", 0, -5);
		GameObject[] entries = { icon.playTextObj = Make("PlayLabel", 0, 0), icon.mainMenuTextObj = Make("MenuLabel", 0, 0),
			icon.optionTextObj = Make("OptionsLabel", 0, 0), icon.quitTextObj = Make("QuitLabel", 0, 0) };
		MainMenuScript.gameTime = 83.7f;
		MainMenuScript.gameDeathCount = 9;
		Host.Load();
		Host.Frame();
		// 83.7 seconds is shown as 83, so the fraction is dropped rather than rounded.
		Assert.Contains(GUI.drawn, d => d.text == "83");
		Assert.Contains(GUI.drawn, d => d.text == "9");
		object[] loads = { "levelselect", "MainMenu", "Options", null };
		for (int entry = 0; entry < 4; entry++) {
			Lit(entries, entry, Blue, White);
			Application.requestedLevel = null;
			Key("Return");
			Assert.Equal(loads[entry], Application.requestedLevel);
			Assert.Equal(entry == 3, Application.quitRequested);
			Key("s");
		}
		Lit(entries, 0, Blue, White);
		Key("w");
		// w from the first entry wraps to the last.
		Lit(entries, 3, Blue, White);
	}

	[Fact]
	public void TheLoseScreenGoesToTheMenuOrPlaysAgain() {
		Make("Lose", 0, 0, typeof(LoseScreenScript));
		Host.Load();
		Host.Click(20, 90);
		Host.Frame();
		// Two click points on the lose screen load level 0 and level 2.
		Assert.Equal(0, Application.requestedLevel);
		Host.Click(20, 140);
		Host.Frame();
		Assert.Equal(2, Application.requestedLevel);
	}
}

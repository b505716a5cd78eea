// The host's part for the game's scripts on the stand-in engine: it builds the main menu as its
// scene holds it, presses the keys given on the command line one frame apart, and prints what the
// scripts light and ask for.
using System;
using UnityEngine;

string[] keys = args.Length > 0 ? args : new[] { "s", "s", "Return" };
Time.deltaTime = 0.25f; // a quarter second a frame, so that no key falls within the menu's 0.2 s gap

Host.NewScene();
MoveIconScript icon = new GameObject("Icon").AddComponent<MoveIconScript>();
GameObject Label(string name, float y, Type script) {
	GameObject label = new GameObject(name);
	label.AddComponent(typeof(MeshRenderer));
	label.AddComponent(script);
	label.transform.position = new Vector3(0, y, 0);
	return label;
}
GameObject[] entries = {
	Label("Play", 10, typeof(PlayScript)),
	Label("Instructions", 5, typeof(GoToInstructionsScript)),
	Label("Options", -15, typeof(GoToOptions)),
	Label("Quit", -5, typeof(QuitGame)),
};
icon.playText = entries[0];
icon.instructionText = entries[1];
icon.optionText = entries[2];
icon.quitText = entries[3];
Label("Title", 20, typeof(TitleScript));
GameObject music = new GameObject("Music");
music.AddComponent<AudioSource>().isPlaying = true;
music.AddComponent<MenuSoundController>();
music.AddComponent<MainMenuScript>().soundObject = music;
Host.Load();

Console.WriteLine("Main menu, keys: " + string.Join(" ", keys));
foreach (string key in keys) {
	Host.Press(key);
	Host.Frame();
	GameObject lit = Array.Find(entries, e => e.renderer.material.color == new Color(0.1f, 1, 0));
	Console.WriteLine($"  {key,-8} lit: {(lit == null ? "none" : lit.name)}");
}
Console.WriteLine("Level asked for: " + (Application.quitRequested ? "quit" : Application.requestedLevel ?? "none"));

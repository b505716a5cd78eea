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

// A level: the Spawner's player spawns, runs right on flat ground into a pit's trigger, dies and
// comes back. The host is the physics: it holds the player on the ground and reports the pit.
Time.deltaTime = 1f / 64;
Host.NewScene();
new GameObject("Main Camera").AddComponent<Camera>().tag = "MainCamera";
GameObject finish = new GameObject("Background");
finish.tag = "Finish";
finish.AddComponent<ScreentoBack>().bgGui = finish.AddComponent<GUITexture>();
GameObject splat = Host.Prefab("Splat");
splat.AddComponent<MeshRenderer>();
splat.AddComponent<d>().size = 0.2f;
GameObject prefab = Host.Prefab("PlayerController");
prefab.tag = "Player Controller";
prefab.AddComponent<Animation>();
PlatformerController player = prefab.AddComponent<PlatformerController>();
player.characterMat = new Material();
player.splatBlob = player.runSplatObject = player.fallSplatObject = player.wallSplatObject = splat;
player.respawnTime = 3;
GameObject spawner = new GameObject("Spawner");
spawner.tag = "Spawner";
spawner.transform.position = new Vector3(0, 1, 0);
spawner.AddComponent<Spawner>().PlayerController = prefab;
GameObject pit = new GameObject("Pit");
pit.AddComponent<DeathTrigger>();
new GameObject("Level music").AddComponent<AudioSource>().gameObject.AddComponent<LevelsSoundScript>();
Host.Load();

player = GameObject.FindGameObjectWithTag("Player Controller").GetComponent<PlatformerController>();
CharacterController body = player.gameObject.GetComponent<CharacterController>();
Console.WriteLine("Level: run right into the pit at x 6");
Host.Axis("Horizontal", 1);
string last = "";
while (Time.time < 12) {
	Host.Frame();
	if (player.transform.position.y <= 0) {
		player.transform.position = new Vector3(player.transform.position.x, 0, 0);
		body.isGrounded = true;
	}
	if (player.transform.position.x >= 6)
		pit.SendMessage("OnTriggerEnter", player.collider);
	string state = $"colour {PlatformerController.curColor}  deaths {MainMenuScript.levelDeathCount}  dead {PlatformerController.playerDead}";
	if (state != last || Mathf.Floor(Time.time) != Mathf.Floor(Time.time - Time.deltaTime))
		Console.WriteLine($"  t {Time.time,5:F2}  position {player.transform.position}  {state}");
	last = state;
}

// The host's part for the tests: each test starts from a fresh scene, with the game's statics as a
// new start of the game leaves them, and builds its objects as the scene would hold them.
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest {
	protected static readonly Color White = new Color(1, 1, 1), Green = new Color(0.1f, 1, 0);

	protected SceneTest() {
		Host.NewScene();
		Time.deltaTime = 1f / 64;
		Application.loadedLevel = 3;
		Application.loadedLevelName = "Level1";
		MainMenuScript.playSound = true;
		MainMenuScript.drawPauseMenu = false;
		MainMenuScript.levelCount = MainMenuScript.levelDeathCount = MainMenuScript.gameDeathCount = 0;
		MainMenuScript.levelCollectables = MainMenuScript.gameCollectables = 0;
		MainMenuScript.levelTime = MainMenuScript.gameTime = 0;
		MainMenuScript.prevLoadedLevel = 3;
		HPGUI.counter = 0;
		MoveIconPausedScript.unpauseTime = -10;
		PlatformerController.playerDead = PlatformerController.fountainOff = PlatformerController.hasCollectible = false;
		PlatformerController.curColor = new Color(0, 0, 0, 0);
		PlatformerController.PlayerVelocity = Vector3.zero;
		PlatformerController.blobs = new UnityScript.Lang.Array();
		MoveIconScript.playerIconPos = MoveIconOnOptionsScript.playerIconPos = MoveInstructionIconScript.playerIconPos = Vector3.zero;
		moveCreditsIcon.playerIconPos = MoveWinInconScript.playerIconPos = MoveCompleteLevelIcon.playerIconPos = Vector3.zero;
		MoveIconPausedScript.playerIconPos = Vector3.zero;
	}

	// A scene object with a renderer and the given scripts, at (x, y).
	protected static GameObject Make(string name, float x, float y, params Type[] scripts) {
		GameObject o = new GameObject(name);
		o.AddComponent(typeof(MeshRenderer));
		o.transform.position = new Vector3(x, y, 0);
		foreach (Type script in scripts)
			o.AddComponent(script);
		return o;
	}

	protected static GameObject Tagged(string tag, float x, float y, params Type[] components) {
		GameObject o = Make(tag, x, y, components);
		o.tag = tag;
		return o;
	}

	protected static T Get<T>(GameObject o) where T : Component { return o.GetComponent<T>(); }

	// A prefab tagged "Paint", for what the scripts spawn.
	protected static GameObject Paint(string name) {
		GameObject prefab = Host.Prefab(name);
		prefab.tag = "Paint";
		return prefab;
	}

	// A paint splash as the player's prefab holds it.
	protected static GameObject Splash() {
		GameObject splash = Paint("Splash");
		splash.AddComponent<MeshRenderer>();
		Explodee explodee = splash.AddComponent<Explodee>();
		explodee.trail = splash.AddComponent<TrailRenderer>();
		explodee.size = 0.3f;
		explodee.shrinkSpeed = 0.1f;
		explodee.splashWidth = 2;
		explodee.splashMaxHeight = 3;
		explodee.gravity = 9;
		return splash;
	}

	// The level's camera, the "Finish" object that takes the screen, a spawner and the player it
	// spawns; runs until the player has control.
	protected static PlatformerController Level(float spawnX = 2, float spawnY = 1) {
		GameObject camera = Tagged("MainCamera", 0, 0, typeof(Camera));
		GameObject finish = Tagged("Finish", 0, 0, typeof(GUITexture), typeof(ScreentoBack));
		Get<ScreentoBack>(finish).bgGui = Get<GUITexture>(finish);
		GameObject prefab = Host.Prefab("PlayerController");
		prefab.tag = "Player Controller";
		prefab.AddComponent<MeshRenderer>();
		prefab.AddComponent<Animation>();
		PlatformerController player = prefab.AddComponent<PlatformerController>();
		player.characterMat = new Material();
		player.redTex = Texture("red"); player.dblueTex = Texture("blue"); player.grnTex = Texture("green");
		player.lblueTex = Texture("lightblue"); player.yellowTex = Texture("yellow"); player.pinkTex = Texture("pink");
		player.oraTex = Texture("orange"); player.purpTex = Texture("purple");
		player.splatBlob = player.runSplatObject = player.wallSplatObject = player.fallSplatObject = Splash();
		player.respawnTime = 3;
		GameObject blob = Host.Prefab("PaintBlob");
		blob.AddComponent<MeshRenderer>();
		blob.AddComponent<throwPaintScript>().splatBlob = Splash();
		player.paintBlob = blob.AddComponent<Rigidbody>();
		player.throwSound = new AudioClip();
		GameObject spawner = Tagged("Spawner", spawnX, spawnY, typeof(Spawner));
		Get<Spawner>(spawner).PlayerController = prefab;
		Host.Load();
		PlatformerController spawned = Get<PlatformerController>(GameObject.FindGameObjectWithTag("Player Controller"));
		while (!spawned.canControl)
			Host.Frame();
		return spawned;
	}

	static Texture2D Texture(string name) {
		Texture2D texture = new Texture2D(1, 1, TextureFormat.ARGB32, false);
		texture.name = name;
		return texture;
	}

	protected static void Frames(int count) { Host.Frames(count); }
}

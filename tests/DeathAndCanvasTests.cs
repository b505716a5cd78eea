/*
 * Drives one full player death through a pit trigger, and checks the canvas that covers the camera
 * and captures the screen. The death test reaches each stage by running the host clock to just
 * before the stage is due and then stepping single frames. It builds one of each hazard and pickup
 * so it can see them all hidden and the collectable count reset. The canvas test sets the camera
 * to 640 by 480 so that the quad corners and capture sizes can be checked exactly.
 */
using UnityEngine;
using Xunit;

public class DeathAndCanvasTests : SceneTest {
	[Fact]
	public void DeathBurstsTheBlobsTakesTheScreenAndRespawns() {
		GameObject gun = Make("Gun", 10, 2, typeof(machineGunBlock));
		Get<machineGunBlock>(gun).spike = Host.Prefab("MachineSpike");
		Get<machineGunBlock>(gun).spike.AddComponent<machineSpike>().prnt = gun;
		Get<machineGunBlock>(gun).timer = 1;
		GameObject platform = Make("Platform", 12, 2, typeof(BoxCollider), typeof(MovingPlatform));
		GameObject spike = Make("Spike", 14, 2, typeof(ShootSpike));
		Get<ShootSpike>(spike).prnt = gun;
		GameObject pickup = Make("Collectable", 16, 2, typeof(collectibleExplosion));
		Make("Music", 0, 0, typeof(AudioSource), typeof(LevelsSoundScript));
		GameObject trigger = Make("Pit", 0, -5, typeof(BoxCollider), typeof(DeathTrigger));
		PlatformerController player = Level();
		player.deathSound = new AudioClip();
		// Kept so the test can later check that the player comes back in a different colour.
		Color lastLife = PlatformerController.curColor;
		MainMenuScript.levelCollectables = 2;

		trigger.SendMessage("OnTriggerEnter", player.collider);
		Assert.Equal(1, MainMenuScript.levelDeathCount);
		Assert.Contains(player.deathSound, AudioSource.played);
		Assert.Equal(player.explosionSize, PlatformerController.blobs.length);
		Assert.Equal(player.explosionSize, GameObject.FindGameObjectsWithTag("Paint").Length);
		Assert.True(PlatformerController.fountainOff);
		Assert.Equal(-100, player.transform.position.x);

		// Stops one frame short of respawnTime minus one second, so that the next single frame is
		// the one expected to set playerDead.
		Host.Run(player.respawnTime - 1 - Time.deltaTime);
		Assert.False(PlatformerController.playerDead);
		Host.Frame();
		Assert.True(PlatformerController.playerDead);
		Host.Frame();
		foreach (GameObject hidden in new[] { gun, platform, spike, pickup })
			Assert.Equal(-10000, hidden.transform.position.z);
		Assert.Equal(0, MainMenuScript.levelCollectables);

		// Stops two frames before the one-second mark, so the capture is seen to be still missing
		// and then present after exactly two more frames.
		Host.Run(1 - 2 * Time.deltaTime);
		Assert.Null(Get<GUITexture>(GameObject.FindGameObjectWithTag("Finish")).texture);
		Frames(2);
		Texture capture = Get<GUITexture>(GameObject.FindGameObjectWithTag("Finish")).texture;
		Assert.Equal(Camera.mainCamera.pixelWidth, capture.width);
		Assert.Equal(Camera.mainCamera.pixelHeight, capture.height);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Paint"));
		Assert.Equal(0, PlatformerController.blobs.length);
		Assert.NotEqual(lastLife, PlatformerController.curColor);
		// The respawned player starts scaled down to 0.01, compared to two decimal places.
		Assert.Equal(0.01f, player.transform.localScale.x, 2);

		Host.Run(player.fountainDelay);
		Assert.False(PlatformerController.playerDead);
		Assert.False(PlatformerController.fountainOff);
		Assert.Equal(GameObject.FindGameObjectWithTag("Spawner").transform.position.x, player.transform.position.x);
		Host.Frame();
		Assert.Equal(0, pickup.transform.position.z);
	}

	[Fact]
	public void TheCanvasCoversTheCameraAndTakesTheScreen() {
		GameObject camera = Tagged("MainCamera", 0, 0, typeof(Camera));
		Get<Camera>(camera).pixelWidth = 640;
		Get<Camera>(camera).pixelHeight = 480;
		GameObject canvas = Make("Canvas", 0, 0, typeof(Screen));
		GameObject background = Make("Background", 0, 0, typeof(GUITexture), typeof(ScreentoBack));
		Get<ScreentoBack>(background).bgGui = Get<GUITexture>(background);
		Host.Load();
		Assert.Equal("CanvasTexture", canvas.renderer.material.mainTexture.name);
		Vector3[] quad = Get<MeshFilter>(canvas).mesh.vertices;
		Vector3 viewMin = Get<Camera>(camera).ScreenToWorldPoint(new Vector3(0, 0, 0));
		Vector3 viewMax = Get<Camera>(camera).ScreenToWorldPoint(new Vector3(640, 480, 0));
		// Corner 1 must lie below and left of the screen's lower-left world point, and corner 3
		// above and right of the upper-right one, so the quad overfills the view.
		Assert.True(quad[1].x < viewMin.x && quad[1].y < viewMin.y && quad[3].x > viewMax.x && quad[3].y > viewMax.y);
		Vector3 span = Get<Camera>(camera).ScreenToWorldPoint(new Vector3(639, 479, 0)) - viewMin;
		// span is the world size of 639 pixels, so span divided by 640 is the margin the
		// lower-left corner is expected to reach past the view, to four places.
		Assert.Equal(viewMin.x - span.x / 640, quad[1].x, 4);
		Assert.Equal(viewMin.y - span.y / 480, quad[1].y, 4);
		Assert.Equal(new Rect(0, 0, 640, 480), Get<GUITexture>(background).pixelInset);

		canvas.SendMessage("TakeScreen", SendMessageOptions.RequireReceiver);
		background.SendMessage("TakeScreen", SendMessageOptions.RequireReceiver);
		Host.Frame();
		foreach (Texture capture in new[] { canvas.renderer.material.mainTexture, Get<GUITexture>(background).texture }) {
			Assert.NotEqual("CanvasTexture", capture.name);
			Assert.Equal(640, capture.width);
			Assert.Equal(480, capture.height);
		}
	}
}

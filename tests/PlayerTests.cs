using UnityEngine;
using Xunit;

public class PlayerTests : SceneTest {
	[Fact]
	public void J10_TheSpawnedPlayerGrowsRunsAndJumps() {
		GameObject music = Make("Music", 0, 0, typeof(AudioSource), typeof(LevelsSoundScript));
		MainMenuScript.levelDeathCount = 4;
		PlatformerController player = Level(spawnX: 2);
		CharacterController controller = Get<CharacterController>(player.gameObject);
		Assert.Equal(Vector3.one, player.transform.localScale);
		Assert.Equal(2, player.transform.position.x);
		Assert.NotEqual(new Color(0, 0, 0, 0), PlatformerController.curColor);
		Assert.NotNull(player.characterMat.mainTexture);
		Assert.Equal(0.09037209f, music.audio.volume);
		Assert.Equal(0, MainMenuScript.levelDeathCount);
		Assert.True(MainMenuScript.levelTime > 3);

		controller.isGrounded = true;
		Host.Axis("Horizontal", 1);
		Host.Run(1);
		Assert.Equal(player.movement.maxXSpeed, player.GetSpeed());
		Assert.True(player.IsMoving());
		Assert.True(player.transform.position.x > 8);

		Host.Press("Jump");
		Host.Frame();
		float y = player.transform.position.y;
		Frames(8);
		Assert.True(player.IsJumping());
		Assert.True(player.transform.position.y > y + 1);
	}
}

/*
 * Tests the player controller: spawning, colour per life, running with its speed cap and friction,
 * buffered jumps, double jump, wall jump, riding moving platforms, pausing, and cubes shifting
 * colour on contact. Each test builds a level with SceneTest.Level, which returns once the spawned
 * player has control, then drives input through Host and steps frames. Ground and collisions are
 * set directly on the CharacterController through isGrounded and contact. Hit builds such a
 * contact, adding a box collider to the other object.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : SceneTest {
	[Fact]
	public void TheSpawnedPlayerGrowsRunsAndJumps() {
		GameObject music = Make("Music", 0, 0, typeof(AudioSource), typeof(LevelsSoundScript));
		// A nonzero death count is set so the test can check that spawning resets it to zero.
		MainMenuScript.levelDeathCount = 4;
		PlatformerController player = Level(spawnX: 2);
		CharacterController controller = Get<CharacterController>(player.gameObject);
		Assert.Equal(Vector3.one, player.transform.localScale);
		Assert.Equal(2, player.transform.position.x);
		Assert.NotEqual(new Color(0, 0, 0, 0), PlatformerController.curColor);
		Assert.NotNull(player.characterMat.mainTexture);
		Assert.Equal(0.09037209f, music.audio.volume);
		Assert.Equal(0, MainMenuScript.levelDeathCount);
		// Level runs frames until the player has control, so more than three seconds of level time
		// are expected to have passed.
		Assert.True(MainMenuScript.levelTime > 3);

		// The scene has no floor, so grounding is set by hand before each move or jump.
		controller.isGrounded = true;
		Host.Axis("Horizontal", 1);
		Host.Run(1);
		Assert.Equal(player.movement.maxXSpeed, player.GetSpeed());
		Assert.True(player.IsMoving());
		Assert.Equal("walk", player.animation.playing);
		// One second at full speed is expected to carry the player past x 8 from a spawn at 2.
		Assert.True(player.transform.position.x > 8);

		Host.Press("Jump");
		Host.Frame();
		float y = player.transform.position.y;
		Frames(8);
		Assert.True(player.IsJumping());
		// Eight frames after the press, the player should be more than a unit above the height
		// read one frame after it.
		Assert.True(player.transform.position.y > y + 1);
	}

	static ControllerColliderHit Hit(GameObject other, Vector3 moveDirection, Vector3 normal) {
		// moveDirection and normal tell which side of the collider was touched, and the tests
		// choose them to mean floor, ceiling or wall.
		return new ControllerColliderHit { collider = other.AddComponent<BoxCollider>(), moveDirection = moveDirection, normal = normal };
	}

	[Fact]
	public void EachLifeTakesAnotherColourWithItsTexture() {
		PlatformerController player = Level();
		var textures = new System.Collections.Generic.Dictionary<Color, string> {
			{ new Color(1, 0.2f, 0), "red" }, { new Color(0, 0.26f, 1), "blue" }, { new Color(0, 1, 0.07f), "green" },
			{ new Color(0, 1, 0.73f), "lightblue" }, { new Color(1, 0.92f, 0), "yellow" }, { new Color(1, 0, 0.93f), "pink" },
			{ new Color(1, 0.44f, 0), "orange" }, { new Color(0.52f, 0, 1), "purple" } };
		for (int life = 0; life < 40; life++) {
			Color last = PlatformerController.curColor;
			player.StartCoroutine(player.Spawn());
			Assert.NotEqual(last, PlatformerController.curColor);
			// Indexing the table throws, failing the test, if a life takes a colour outside the
			// eight listed.
			Assert.Equal(textures[PlatformerController.curColor], player.characterMat.mainTexture.name);
			// Each new colour is also expected to become the splash trail colour.
			Assert.Equal(PlatformerController.curColor, Explodee.trailColor);
		}
	}

	[Fact]
	public void RunningIsCappedAndFrictionSlowsItWithoutInput() {
		PlatformerController player = Level();
		Get<CharacterController>(player.gameObject).isGrounded = true;
		Host.Axis("Horizontal", -1);
		Host.Run(1);
		Assert.Equal(-player.movement.maxXSpeed, player.GetSpeed());
		Host.Axis("Horizontal", 0);
		Host.Frame();
		// One frame without input multiplies speed by floorFriction once; for example, with
		// maxXSpeed 10 and friction 0.5 the speed goes from -10 to -5.
		Assert.Equal(-player.movement.maxXSpeed * player.movement.floorFriction, player.GetSpeed());
		Host.Run(1);
		// After another second of friction the player is expected to have stopped.
		Assert.False(player.IsMoving());
	}

	[Fact]
	public void APressInTheAirJumpsOnLandingOnlyWithinTheTimeout() {
		PlatformerController player = Level();
		CharacterController controller = Get<CharacterController>(player.gameObject);
		// Double jump is off, so a press in the air can only act as a jump buffered for landing.
		player.jump.doubleJump = false;
		foreach (int framesInAir in new[] { 1, 12 }) {
			controller.isGrounded = true;
			Host.Press("Jump");
			Frames(8);
			Host.Hold("Jump");
			Frames(framesInAir);
			controller.isGrounded = true;
			Frames(2);
			Host.Release("Jump");
			// Air time is compared with jump.timeout: 1 frame is 1/64 s and 12 frames 0.1875 s, so
			// the timeout decides which case jumps on landing.
			Assert.Equal(framesInAir * Time.deltaTime < player.jump.timeout, player.movement.verticalSpeed > 0);
		}
	}

	[Fact]
	public void JumpHeldOnTheGroundPlaysTheJumpOnce() {
		PlatformerController player = Level();
		player.jumpSound = new AudioClip();
		CharacterController controller = Get<CharacterController>(player.gameObject);
		controller.isGrounded = true;
		Host.Hold("Jump");
		Frames(8);
		controller.isGrounded = true;
		Frames(30);
		// Jump held through a landing should play the jump sound once and leave the jump animation
		// stopped.
		Assert.Single(AudioSource.played, clip => clip == player.jumpSound);
		Assert.NotEqual("jump", player.animation.playing);
	}

	[Fact]
	public void OneDoubleJumpPerLanding() {
		PlatformerController player = Level();
		CharacterController controller = Get<CharacterController>(player.gameObject);
		float doubleJumpSpeed = player.CalculateJumpVerticalSpeed(player.jump.doubleJumpHeight);
		for (int landing = 0; landing < 2; landing++) {
			controller.isGrounded = true;
			Host.Frame();
			Host.Press("Jump");
			Frames(8);
			Host.Press("Jump");
			Host.Frame();
			// The second press in the air sets vertical speed to exactly the double-jump speed.
			Assert.Equal(doubleJumpSpeed, player.movement.verticalSpeed);
			Frames(8);
			Host.Press("Jump");
			Host.Frame();
			// A third press gives no new boost, so speed has fallen under gravity; the second loop
			// pass shows that landing restores the double jump.
			Assert.True(player.movement.verticalSpeed < doubleJumpSpeed);
		}
	}

	[Theory]
	[InlineData(-1, 1)]
	[InlineData(1, -1)]
	public void JumpOnAWallBouncesAwayFromIt(float into, float away) {
		PlatformerController player = Level();
		CharacterController controller = Get<CharacterController>(player.gameObject);
		controller.isGrounded = true;
		Host.Press("Jump");
		Frames(8);
		// The contact pushes into a cube with a normal pointing back at the player, so a jump now
		// should bounce the player away from the wall.
		controller.contact = Hit(Tagged("Cube", 0, 0), new Vector3(into, 0, 0), new Vector3(-into, 0, 0));
		Host.Press("Jump");
		Host.Frame();
		// Clearing the contact lets the next frame move freely, and the bounce is then expected to
		// exceed half of wallJumpSpeed in the away direction.
		controller.contact = null;
		Host.Frame();
		Assert.True(player.GetSpeed() * away > player.jump.wallJumpSpeed / 2);
		Assert.Equal(player.CalculateJumpVerticalSpeed(player.jump.wallJumpHeight), player.movement.verticalSpeed);
	}

	[Fact]
	public void AMovingPlatformCarriesThePlayer() {
		PlatformerController player = Level();
		CharacterController controller = Get<CharacterController>(player.gameObject);
		GameObject platform = Tagged("Moving", 2, 0);
		controller.isGrounded = true;
		// A downward move with an up normal marks the platform as the floor under the player.
		controller.contact = Hit(platform, new Vector3(0, -1, 0), Vector3.up);
		Host.Frame();
		float x = player.transform.position.x;
		platform.transform.position = new Vector3(5, 0, 0);
		Host.Frame();
		// Moving the platform from x 2 to 5 should move the player by the same 3 units.
		Assert.Equal(x + 3, player.transform.position.x, 3);
	}

	[Fact]
	public void NothingMovesWhilePaused() {
		PlatformerController player = Level();
		// While the pause flag is set, a second of input must leave the player where it was; one
		// frame after clearing it, the player is expected to move.
		MainMenuScript.drawPauseMenu = true;
		Vector3 position = player.transform.position;
		Host.Axis("Horizontal", 1);
		Host.Press("Jump");
		Host.Run(1);
		Assert.Equal(position, player.transform.position);
		MainMenuScript.drawPauseMenu = false;
		Host.Frame();
		Assert.NotEqual(position, player.transform.position);
	}

	[Theory]
	[InlineData(0, -1, 0, 1)] // landing on it
	[InlineData(0, 1, 0, -1)] // a ceiling hit
	[InlineData(1, 0, -1, 0)] // sliding down its side
	public void TouchingACubeShiftsItsColourTowardThePlayers(float moveX, float moveY, float normalX, float normalY) {
		PlatformerController player = Level();
		GameObject cube = Tagged("Cube", 3, 0);
		cube.renderer.material.color = new Color(0.5f, 0.5f, 0.5f);
		PlatformerController.curColor = new Color(1, 0.5f, 0);
		Get<CharacterController>(player.gameObject).contact = Hit(cube, new Vector3(moveX, moveY, 0), new Vector3(normalX, normalY, 0));
		Frames(4);
		// Each of the four frames moves the cube by colorShiftSpeed*deltaTime toward the player's
		// (1, 0.5, 0): red up, green unchanged, blue down. For example, a speed of 1 at 1/64 gives
		// 4/64 = 0.0625, so red 0.5625 and blue 0.4375.
		float shift = 4 * player.colorShiftSpeed * Time.deltaTime;
		Assert.Equal(0.5f + shift, cube.renderer.material.color.r, 5);
		Assert.Equal(0.5f, cube.renderer.material.color.g, 5);
		Assert.Equal(0.5f - shift, cube.renderer.material.color.b, 5);
	}
}

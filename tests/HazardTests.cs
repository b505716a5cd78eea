/*
 * Checks the hazards by building each one on a bare mount, loading the scene and running the host
 * clock, then reading back positions, rotations and colours. Turned gives a mount its z rotation.
 * Shooter hangs a ShootSpike off a mount with speed 4 and fade speed 1, so tests vary only the
 * timer and the turn.
 */
using UnityEngine;
using Xunit;

public class HazardTests : SceneTest {
	static GameObject Turned(float z) {
		GameObject parent = Make("Mount", 0, 0);
		parent.transform.localEulerAngles = new Vector3(0, 0, z);
		return parent;
	}

	static ShootSpike Shooter(GameObject parent, float timer) {
		ShootSpike spike = Make("ShootSpike", 0, 0, typeof(ShootSpike)).GetComponent<ShootSpike>();
		spike.prnt = parent;
		spike.timer = timer;
		spike.shootSpeed = 4;
		spike.colorFadeSpeed = 1;
		return spike;
	}

	[Fact]
	public void ASpikeWaitsFliesResetsOnACubeAndFadesToWhite() {
		// With a 0.5 timer the spike is expected to stay put for half a second while it fades; 0.5
		// red plus half a second at fade speed 1 reaches 1 just as the wait ends.
		ShootSpike spike = Shooter(Turned(0), 0.5f);
		spike.renderer.material.color = new Color(0.5f, 1, 0.75f);
		Host.Load();
		Host.Run(0.5f);
		Assert.Equal(0, spike.transform.position.x);
		Assert.Equal(new Color(1, 1, 1), spike.renderer.material.color);
		Host.Run(0.25f);
		// At speed 4, a quarter second of flight is expected to carry the spike past x = 0.5.
		Assert.True(spike.transform.position.x > 0.5f);
		spike.gameObject.SendMessage("OnTriggerEnter", Tagged("Cube", 1, 0, typeof(BoxCollider)).collider);
		Assert.Equal(Vector3.zero, spike.transform.position);
		Host.Run(0.4f);
		// After the reset the spike waits again, so at 0.4 seconds, which is less than the 0.5
		// timer, it is still at the start.
		Assert.Equal(0, spike.transform.position.x);
	}

	[Theory]
	[InlineData(0, 1, 0, 0, 270)]
	[InlineData(90, 0, 1, 0, 0)]
	[InlineData(180, -1, 0, 90, 90)]
	[InlineData(270, 0, -1, 0, 180)]
	[InlineData(269.99f, 0, -1, 0, 180)]
	[InlineData(359.99f, 1, 0, 0, 270)]
	public void SpikesFlyTheWayTheirMountIsTurned(float turn, int dx, int dy, float shooterZ, float gunSpikeZ) {
		// Each row gives the mount's turn, the expected signs of travel on x and y, and the
		// expected z rotations of the shooter and of the fired gun spike; the 269.99 and 359.99
		// rows expect the same results as 270 and 0.
		GameObject mount = Turned(turn);
		ShootSpike shooter = Shooter(mount, 0);
		machineGunBlock gun = mount.AddComponent<machineGunBlock>();
		gun.timer = 0.1f;
		gun.spike = Host.Prefab("GunSpike");
		gun.spike.tag = "Spike";
		machineSpike flier = gun.spike.AddComponent<machineSpike>();
		flier.shootSpeed = 4;
		Host.Load();
		Host.Run(0.25f);
		GameObject fired = GameObject.FindGameObjectWithTag("Spike");
		foreach (Vector3 flight in new[] { shooter.transform.position, fired.transform.position }) {
			// Rounding to three places first turns float leftovers, such as the cosine of 90
			// degrees, into zero, so Sign gives 0 on an axis the spike does not travel along.
			Assert.Equal(dx, System.Math.Sign(System.Math.Round(flight.x, 3)));
			Assert.Equal(dy, System.Math.Sign(System.Math.Round(flight.y, 3)));
		}
		Assert.Equal(shooterZ, shooter.transform.localEulerAngles.z);
		Assert.Equal(gunSpikeZ, fired.transform.localEulerAngles.z);
	}

	[Fact]
	public void TheGunFiresEachTimeItsTimerPasses() {
		machineGunBlock gun = Make("Gun", 3, 4, typeof(machineGunBlock)).GetComponent<machineGunBlock>();
		gun.timer = 0.25f;
		gun.spike = Host.Prefab("GunSpike");
		gun.spike.tag = "Spike";
		gun.spike.AddComponent<machineSpike>().prnt = gun.gameObject;
		Host.Load();
		Host.Run(1);
		// With a 0.25 timer, one second of running is expected to produce three spikes, each
		// starting at the gun's position.
		Assert.Equal(3, GameObject.FindGameObjectsWithTag("Spike").Length);
		Assert.Equal(new Vector3(3, 4, 0), GameObject.FindGameObjectWithTag("Spike").transform.position);
	}

	[Fact]
	public void APlatformTurnsOnCubesAndSpikesAndTakesThePlayersColour() {
		GameObject platform = Make("Platform", 0, 0, typeof(BoxCollider), typeof(MovingPlatform));
		platform.transform.localScale = new Vector3(2, 1, 1);
		Get<MovingPlatform>(platform).platformSpeed = 2;
		PlatformerController.curColor = new Color(1, 0.5f, 0);
		Host.Load();
		Host.Frame();
		Assert.Equal(-2 * Time.deltaTime, platform.transform.position.x);
		platform.SendMessage("OnTriggerStay", Tagged("Cube", -3, 0, typeof(BoxCollider)).collider);
		// A cube on the platform's left sets it to x = -1.5 and a spike on its right sets it to
		// 1.5; on the next frame it keeps moving left from there at 2 per second.
		Assert.Equal(-1.5f, platform.transform.position.x);
		platform.SendMessage("OnTriggerStay", Tagged("Spike", 3, 0, typeof(BoxCollider)).collider);
		Assert.Equal(1.5f, platform.transform.position.x);
		Host.Frame();
		Assert.Equal(1.5f - 2 * Time.deltaTime, platform.transform.position.x);

		platform.SendMessage("OnTriggerStay", Tagged("Player Controller", 0, 0, typeof(BoxCollider)).collider);
		// Touching the player sets blue to 0.5 and keeps red 1 and green 0.5; one frame later
		// green and blue both read 0.51, and touching paint puts green back at 0.5.
		Assert.Equal(new Color(1, 0.5f, 0.5f), platform.renderer.material.color);
		Host.Frame();
		Assert.Equal(new Color(1, 0.51f, 0.51f), platform.renderer.material.color);
		platform.SendMessage("OnTriggerStay", Tagged("Paint", 0, 0, typeof(BoxCollider)).collider);
		Assert.Equal(0.5f, platform.renderer.material.color.g);
	}

	[Fact]
	public void APlatformMoverEasesBetweenItsTargets() {
		PlatformMover mover = Make("Mover", 0, 0, typeof(PlatformMover)).GetComponent<PlatformMover>();
		mover.targetA = Make("A", 0, 0);
		mover.targetB = Make("B", 10, 2);
		Host.Load();
		Host.Run(2.5f);
		// After 2.5 of five seconds the mover is half way from A to B, and at five seconds it is
		// at B, compared to three places.
		Assert.Equal(5, mover.transform.position.x, 3);
		Host.Run(2.5f);
		Assert.Equal(10, mover.transform.position.x, 3);
		Assert.Equal(2, mover.transform.position.y, 3);
	}

	[Fact]
	public void AFixedSpikeFadesBackToWhite() {
		GameObject spike = Make("Spike", 0, 0, typeof(Spike));
		Get<Spike>(spike).colorFadeSpeed = 0.25f;
		spike.renderer.material.color = new Color(0.5f, 1, 1);
		Host.Load();
		Host.Run(1);
		// At fade speed 0.25, red rises from 0.5 to 0.75 after one second and reaches white after
		// two.
		Assert.Equal(0.75f, spike.renderer.material.color.r, 5);
		Host.Run(1);
		Assert.Equal(new Color(1, 1, 1), spike.renderer.material.color);
	}

	[Fact]
	public void ACollectableCountsBurstsAndHidesUntilTheNextLife() {
		GameObject pickup = Make("Collectable", 5, 1, typeof(collectibleExplosion));
		Get<collectibleExplosion>(pickup).splatBlob = Paint("Splat");
		Host.Load();
		pickup.SendMessage("OnTriggerEnter", Tagged("Enemy", 5, 1, typeof(BoxCollider)).collider);
		Assert.Equal(0, MainMenuScript.levelCollectables);
		pickup.SendMessage("OnTriggerEnter", Tagged("Player Controller", 5, 1, typeof(BoxCollider)).collider);
		// Only the player counts, so the enemy contact leaves the count at 0; the pickup then
		// bursts into 50 blobs, all tagged Paint.
		Assert.Equal(1, MainMenuScript.levelCollectables);
		Assert.Equal(50, PlatformerController.blobs.length);
		Assert.Equal(50, GameObject.FindGameObjectsWithTag("Paint").Length);
		Host.Frame();
		Assert.Equal(-10000, pickup.transform.position.z);
		PlatformerController.playerDead = true;
		PlatformerController.hasCollectible = false;
		Host.Frame();
		// While the player is dead the pickup stays hidden at z = -10000, even with hasCollectible
		// cleared; it returns to z = 0 on the first frame the player is alive.
		Assert.Equal(-10000, pickup.transform.position.z);
		PlatformerController.playerDead = false;
		Host.Frame();
		Assert.Equal(0, pickup.transform.position.z);
	}

	[Fact]
	public void AHealthPackSpawnsItsExplosionAndGoes() {
		GameObject pack = Make("HealthPack", 2, 3, typeof(healthPackScript));
		Get<healthPackScript>(pack).explosion = Paint("Explosion").transform;
		Host.Load();
		pack.SendMessage("hide");
		Assert.False(pack.renderer.enabled);
		pack.SendMessage("show");
		Assert.True(pack.renderer.enabled);
		pack.SendMessage("OnTriggerEnter", Tagged("Player Controller", 2, 3, typeof(BoxCollider)).collider);
		Host.Frame();
		Assert.Equal(new Vector3(2, 3, 0), GameObject.FindGameObjectWithTag("Paint").transform.position);
		// The explosion appears at the pack's position, and since no Untagged object is left, the
		// pack itself is expected to be gone.
		Assert.Empty(GameObject.FindGameObjectsWithTag("Untagged"));
	}
}

/*
 * Checks the paint effects by building a prefab, loading the scene and then spawning copies or
 * sending trigger messages by hand. Each tint, shrink and lifetime is then asserted after a known
 * number of frames. Spawn places a copy of a prefab in the z = 0 plane. Drop turns a Paint prefab
 * into a drop of a given script type with the same five settings.
 */
using UnityEngine;
using Xunit;

public class EffectsTests : SceneTest {
	static GameObject Spawn(GameObject prefab, float x = 0, float y = 0) {
		return (GameObject)Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.identity);
	}

	static GameObject Drop(System.Type script) {
		GameObject prefab = Paint("Drop");
		prefab.AddComponent<MeshRenderer>();
		MonoBehaviour drop = (MonoBehaviour)prefab.AddComponent(script);
		// Each script type passed in must have these five public float fields; GetField returns
		// null for a missing name, so the SetValue call would then fail.
		foreach (var (field, value) in new[] { ("size", 1f), ("shrinkSpeed", 0.5f), ("splashWidth", 1f), ("splashMaxHeight", 1f), ("colorShiftSpeed", 1f) })
			script.GetField(field).SetValue(drop, value);
		return prefab;
	}

	[Fact]
	public void ASplashIsDarkenedByItsTintFliesAndSticksToACubeItTints() {
		Explodee.trailColor = new Color(1, 0, 0.5f);
		GameObject prefab = Splash();
		Get<Explodee>(prefab).tint = 0.2f;
		Get<Explodee>(prefab).colorShiftSpeed = 1;
		GameObject cube = Tagged("Cube", 0, 0, typeof(BoxCollider));
		GameObject spike = Tagged("Spike", 0, 0, typeof(BoxCollider));
		Host.Load();
		GameObject splash = Spawn(prefab);
		// The trail colour is (1, 0, 0.5) and the tint is 0.2, so the expected colour is each
		// channel less 0.2 with green held at 0, giving (0.8, 0, 0.3).
		Assert.Equal(new Color(0.8f, 0, 0.3f), splash.renderer.material.color);
		Assert.Equal(new Color(0.8f, 0, 0.3f), Get<TrailRenderer>(splash).material.color);
		Assert.Equal(0.2f, splash.transform.position.y);
		Frames(4);
		Assert.NotEqual(new Vector3(0, 0.2f, 0), splash.transform.position);
		// Expects a start scale of 0.3 that loses 0.1 per second over four frames, compared to
		// five places.
		Assert.Equal(0.3f - 4 * 0.1f * Time.deltaTime, splash.transform.localScale.x, 5);

		splash.SendMessage("OnTriggerStay", spike.collider);
		splash.SendMessage("OnTriggerStay", spike.collider);
		// Two stays on a spike lower its green and blue by one frame's time each, moving it toward
		// red.
		Assert.Equal(new Color(1, 1 - 2 * Time.deltaTime, 1 - 2 * Time.deltaTime), spike.renderer.material.color);
		cube.renderer.material.color = new Color(0.5f, 0.5f, 0.5f);
		splash.SendMessage("OnTriggerStay", cube.collider);
		splash.SendMessage("OnTriggerStay", cube.collider);
		// A cube shifts differently: two stays move the grey by only one frame's time toward red,
		// and blue stays at 0.5.
		Assert.Equal(new Color(0.5f + Time.deltaTime, 0.5f - Time.deltaTime, 0.5f), cube.renderer.material.color);
		Vector3 stuck = splash.transform.position;
		Frames(4);
		// Once the splash is stuck, four more frames must leave it where it was.
		Assert.Equal(stuck, splash.transform.position);
	}

	[Fact]
	public void ASplashShrinksToNothingAndStaysAtZero() {
		GameObject prefab = Splash();
		Get<Explodee>(prefab).shrinkSpeed = 1;
		Host.Load();
		GameObject splash = Spawn(prefab);
		Host.Run(1);
		// Shrinking at 1 per second for a full second must end at exactly zero, not below it.
		Assert.Equal(Vector3.zero, splash.transform.localScale);
	}

	[Fact]
	public void DropletsTintWhatTheyTouchThenShrinkAwayAndGo() {
		Explodee.trailColor = new Color(1, 0, 0);
		GameObject cube = Tagged("Cube", 0, 0, typeof(BoxCollider));
		cube.renderer.material.color = new Color(0.5f, 0.5f, 0.5f);
		Host.Load();
		GameObject droplet = Spawn(Drop(typeof(d)));
		droplet.SendMessage("OnTriggerStay", cube.collider);
		Assert.Equal(new Color(0.5f + Time.deltaTime, 0.5f - Time.deltaTime, 0.5f - Time.deltaTime), cube.renderer.material.color);

		cube.renderer.material.color = new Color(0.5f, 0.5f, 0.5f);
		GameObject glob = Spawn(Drop(typeof(fountainPaintGlobs)));
		Color paint = glob.renderer.material.color;
		glob.SendMessage("OnTriggerStay", cube.collider);
		Color tinted = cube.renderer.material.color;
		// The test does not set the glob's colour, so it only checks that the cube moves toward
		// the glob's inverse: red and blue land on the same side of 0.5 as 1 minus the glob's
		// channel.
		Assert.Equal(1 - paint.r > 0.5f, tinted.r > 0.5f);
		Assert.Equal(1 - paint.b < 0.5f, tinted.b < 0.5f);

		Host.Run(2);
		// After two seconds every drop is expected to have shrunk and been destroyed, leaving no
		// Paint-tagged object.
		Assert.Empty(GameObject.FindGameObjectsWithTag("Paint"));
	}

	[Fact]
	public void TheFountainDripsUnlessItIsOff() {
		GameObject fountain = Make("Fountain", 4, 5, typeof(PaintFountain));
		Get<PaintFountain>(fountain).splatBlob = Paint("Drip");
		Host.Load();
		Frames(64);
		int drips = GameObject.FindGameObjectsWithTag("Paint").Length;
		// The range is wide because the drip count over 64 frames is not fixed; the first drip
		// must appear at the fountain's own position.
		Assert.InRange(drips, 5, 60);
		Assert.Equal(new Vector3(4, 5, 0), GameObject.FindGameObjectWithTag("Paint").transform.position);
		PlatformerController.fountainOff = true;
		Frames(64);
		// With fountainOff set, no new drips appear and none of the earlier ones are removed, so
		// the count stays the same.
		Assert.Equal(drips, GameObject.FindGameObjectsWithTag("Paint").Length);
	}

	[Fact]
	public void TheTriangleTrailFollowsAMovingPlayer() {
		GameObject player = Tagged("Player", 1, 1);
		GameObject triangle = Host.Prefab("Triangle");
		triangle.tag = "Trail";
		triangle.AddComponent<MeshRenderer>();
		triangle.AddComponent<TriTrail>();
		GameObject spawner = Make("TrailSpawner", 0, 0, typeof(TriTrailSpawner));
		Get<TriTrailSpawner>(spawner).trail = triangle;
		Host.Load();
		Host.Frame();
		// A player that has not moved leaves no trail.
		Assert.Empty(GameObject.FindGameObjectsWithTag("Trail"));
		player.transform.position = new Vector3(2, 3, 0);
		Host.Frame();
		GameObject copy = GameObject.FindGameObjectWithTag("Trail");
		// After a move, the copy sits at the player's new position one unit further along z and
		// has a flat three-vertex mesh.
		Assert.Equal(new Vector3(2, 3, 1), copy.transform.position);
		Assert.Equal(new[] { new Vector3(0, 0, 0), new Vector3(5, 0.5f, 0), new Vector3(10, 0, 0) }, Get<MeshFilter>(copy).mesh.vertices);
		Assert.Equal(new Color(0, 1, 0), triangle.renderer.material.color);
	}

	[Fact]
	public void ABleederGrowsWhileStillAndTintsTheCubesItReaches() {
		GameObject bleeder = Make("Bleeder", 0, 0, typeof(SphereCollider), typeof(Bleeder));
		Get<Bleeder>(bleeder).sphere = Get<SphereCollider>(bleeder);
		Get<Bleeder>(bleeder).bleedSpeed = 0.5f;
		GameObject near = Tagged("Cube", 1, 0), far = Tagged("Cube", 3, 0);
		Host.Load();
		Frames(10);
		// The radius is 5.5 after ten frames at a bleed speed of 0.5; the near cube becomes fully
		// blue, while the far one only fades part way, to 0.95 red and green.
		Assert.Equal(5.5f, Get<SphereCollider>(bleeder).radius);
		Assert.Equal(Color.blue, near.renderer.material.color);
		Color faded = far.renderer.material.color;
		Assert.Equal(0.95f, faded.r, 5);
		Assert.Equal(faded.r, faded.g);
		Assert.Equal(1, faded.b);
		bleeder.transform.position = new Vector3(0.5f, 0, 0);
		Host.Frame();
		// Moving the bleeder shrinks the sphere back to 0.25 within one frame.
		Assert.Equal(0.25f, Get<SphereCollider>(bleeder).radius);
	}

	[Fact]
	public void ColorChangeTurnsRedOnAnyContact() {
		GameObject block = Make("Block", 0, 0, typeof(ColorChange));
		Host.Load();
		block.SendMessage("OnTriggerEnter", Make("Anything", 0, 0, typeof(BoxCollider)).collider);
		Assert.Equal(Color.red, block.renderer.material.color);
	}

	[Fact]
	public void SwissCheeseFadesTowardThePlayersColourAndShutsItsTriggerWhenThere() {
		GameObject block = Make("Cheese", 0, 0, typeof(BoxCollider), typeof(swissCheese));
		swissCheese cheese = Get<swissCheese>(block);
		cheese.sirCollider = Get<BoxCollider>(block);
		cheese.prnt = block;
		cheese.bleedSpeed = 1;
		block.renderer.material.color = new Color(0.5f, 0.5f, 0.5f);
		PlatformerController.curColor = new Color(1, 0.5f, 0);
		Host.Load();
		block.SendMessage("OnTriggerEnter", Tagged("Player Controller", 0, 0, typeof(BoxCollider)).collider);
		Host.Frame();
		// One frame moves red up and blue down by one frame's time toward the player's colour (1,
		// 0.5, 0); green is already at its target.
		Assert.Equal(new Color(0.5f + Time.deltaTime, 0.5f, 0.5f - Time.deltaTime), block.renderer.material.color);
		Assert.Equal(new Vector3(0.198f, 0.198f, 0.198f), cheese.sirCollider.size);
		Host.Run(0.5f);
		// Half a second later the trigger has shrunk to zero size, and red and blue are within 0.1
		// of the player's colour.
		Assert.Equal(Vector3.zero, cheese.sirCollider.size);
		Assert.InRange(block.renderer.material.color.r, 0.9f, 1);
		Assert.InRange(block.renderer.material.color.b, 0, 0.1f);
	}
}

/*
 * Tests the paint effects: blobs the player throws with the arrow keys, blobs touching cubes,
 * spikes or moving objects, the circle trail laid with the mouse, F9 screenshots, and menu labels
 * that spawn paint on createExplosion. Each test builds its objects with the SceneTest helpers,
 * loads them with Host, drives input and frames, and then checks tags, counts, positions and
 * colours. Thrown blobs are found by the "Blob" tag that Thrower puts on the blob prefab. Spawned
 * splashes are found by the "Paint" tag that the Paint helper gives prefabs.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class PaintTests : SceneTest {
	static GameObject[] Thrown() { return GameObject.FindGameObjectsWithTag("Blob"); }

	static PlatformerController Thrower() {
		PlatformerController player = Level();
		// Level leaves the blob prefab untagged, so tagging it here is what lets Thrown find each
		// instance the player throws.
		player.paintBlob.gameObject.tag = "Blob";
		return player;
	}

	[Fact]
	public void ArrowKeysThrowPaintThatBurstsOnACube() {
		PlatformerController player = Thrower();
		Host.Hold("RightArrow");
		Host.Run(1);
		Host.Release("RightArrow");
		// Holding the key through Host.Run(1) is expected to leave five blobs in flight.
		Assert.Equal(5, Thrown().Length);
		GameObject blob = Thrown()[4];
		GameObject cube = Tagged("Cube", 0, 0, typeof(BoxCollider));
		// The trigger handler is invoked by message, so the contact needs no physics step.
		blob.SendMessage("OnTriggerStay", cube.collider);
		Host.Frame();
		// One frame later the burst blob is gone, and five splashes are expected, both in the
		// static blobs array and among "Paint"-tagged objects, since Splash tags its prefab
		// "Paint".
		Assert.Equal(4, Thrown().Length);
		Assert.Equal(5, PlatformerController.blobs.length);
		Assert.Equal(5, GameObject.FindGameObjectsWithTag("Paint").Length);
	}

	[Theory]
	[InlineData("UpArrow", 0, 1)]
	[InlineData("DownArrow", 0, -1)]
	[InlineData("RightArrow", 1, 1)]
	[InlineData("LeftArrow", -1, 1)]
	public void ABlobFliesTheWayOfItsKey(string key, int dx, int dy) {
		PlatformerController player = Thrower();
		// The throwing point is taken as 0.7 above the player's origin, so flight is measured from
		// there.
		Vector3 hand = player.transform.position + new Vector3(0, 0.7f, 0);
		Host.Press(key);
		Host.Frame();
		Frames(8);
		Vector3 flight = Thrown()[0].transform.position - hand;
		// Rounding to three decimals before taking the sign turns tiny drift into zero, so the up
		// and down cases can expect a dx of 0; for example, an x of 0.0004 rounds to 0 and gives
		// sign 0.
		Assert.Equal(dx, System.Math.Sign(System.Math.Round(flight.x, 3)));
		Assert.Equal(dy, System.Math.Sign(System.Math.Round(flight.y, 3)));
	}

	[Fact]
	public void ABlobFadesASpikeOrMovingObjectAndBurstsOnCubesToo() {
		Explodee.trailColor = new Color(1, 0.2f, 0);
		GameObject prefab = Host.Prefab("PaintBlob");
		prefab.AddComponent<MeshRenderer>();
		// Giving the prefab its own splash prefab makes a bursting blob spawn "Paint"-tagged
		// splashes, as in a built level.
		prefab.AddComponent<throwPaintScript>().splatBlob = Splash();
		Host.Load();
		foreach (string tag in new[] { "Spike", "Moving" }) {
			GameObject blob = (GameObject)Object.Instantiate(prefab, Vector3.zero, Quaternion.identity);
			GameObject hazard = Tagged(tag, 0, 0, typeof(BoxCollider));
			blob.SendMessage("OnTriggerStay", hazard.collider);
			// After one contact the hazard is expected to be white with green and blue lowered by
			// 0.4 and 0.5 times deltaTime; at 1/64 that is (1, 0.99375, 0.9921875).
			Assert.Equal(new Color(1, 1 - 0.4f * Time.deltaTime, 1 - 0.5f * Time.deltaTime), hazard.renderer.material.color);
		}
		Host.Frame();
		// After one frame both blobs are expected to have burst, leaving ten entries in the static
		// blobs array, five per burst as in the cube test.
		Assert.Equal(10, PlatformerController.blobs.length);
	}

	[Fact]
	public void CircleTrailLaysGreenSquaresWhileTheMouseIsHeldAndPClearsThem() {
		Tagged("Player", 3, 2);
		Tagged("Trail", 0, 0, typeof(CircleTrail));
		Host.Load();
		Host.Hold("Mouse0");
		Frames(3);
		Host.Release("Mouse0");
		Host.Frame();
		// The player and trail objects are tagged, so only the squares are expected under
		// "Untagged".
		GameObject[] squares = GameObject.FindGameObjectsWithTag("Untagged");
		// Three held frames are expected to leave three squares, one per frame.
		Assert.Equal(3, squares.Length);
		foreach (GameObject square in squares) {
			// Each square is expected to be green at pixel (15, 15), to sit at the player's x and
			// y at z 0.1, and to face with its up axis along -z.
			Assert.Equal(new Color(0, 1, 0), ((Texture2D)square.renderer.material.mainTexture).GetPixel(15, 15));
			Assert.Equal(new Vector3(0.025f, 0.01f, 0.025f), square.transform.localScale);
			Assert.Equal(new Vector3(3, 2, 0.1f), square.transform.position);
			Assert.Equal(-1, square.transform.TransformDirection(Vector3.up).z, 5);
		}
		Host.Press("p");
		Host.Frame();
		Assert.Empty(GameObject.FindGameObjectsWithTag("Untagged"));
	}

	[Fact]
	public void F9WritesNumberedScreenshots() {
		// Old files are deleted first, so the existence checks reflect this run only.
		foreach (string old in new[] { "Assets/Resources/screenshot1.png", "Assets/Resources/screenshot2.png" })
			File.Delete(old);
		Make("Grabber", 0, 0, typeof(GrabScreen));
		Host.Load();
		Host.Press("f9");
		Host.Frame();
		Assert.True(File.Exists("Assets/Resources/screenshot1.png"));
		// The first F9 writes only screenshot1; the second press takes the next number.
		Assert.False(File.Exists("Assets/Resources/screenshot2.png"));
		Host.Press("f9");
		Host.Frame();
		Assert.True(File.Exists("Assets/Resources/screenshot2.png"));
	}

	[Fact]
	public void LabelsBurstTintedBlobsNudgedByTheLastFrame() {
		GameObject blob = Paint("Blob");
		blob.AddComponent<MeshRenderer>();
		GameObject text = Make("Levels", 1, 2);
		LevelTextScript levels = Make("LevelLabel", 1, 2, typeof(LevelTextScript)).GetComponent<LevelTextScript>();
		levels.levelCubeText = text;
		MainMenuTextScript menu = Make("MenuLabel", 1, 2, typeof(MainMenuTextScript)).GetComponent<MainMenuTextScript>();
		menu.mainCubeText = text;
		xBoxAndKeyBoardText help = Make("HelpLabel", 1, 2, typeof(xBoxAndKeyBoardText)).GetComponent<xBoxAndKeyBoardText>();
		help.xBoxAndKeyBoardCubeText = help.xBoxControls = help.keyBoardControls = text;
		help.xBoxControlsIns = help.keyBoardControlsIns = text;
		foreach (MonoBehaviour label in new MonoBehaviour[] { levels, menu, help }) {
			// Reflection lets one loop set the same-named fields on three unrelated label types.
			label.GetType().GetField("splatBlob").SetValue(label, blob);
			label.GetType().GetField("paintBlobSpeed").SetValue(label, 64);
			label.GetType().GetField("paintBlobHeight").SetValue(label, 128f);
		}
		MoveIconOnOptionsScript.playerIconPos = new Vector3(10, 20, 30);
		Host.Load();
		Host.Frame();
		levels.gameObject.SendMessage("createExplosion", 0);
		// An argument of 0 is expected to spawn no paint.
		Assert.Empty(GameObject.FindGameObjectsWithTag("Paint"));
		levels.gameObject.SendMessage("createExplosion", 2);
		menu.gameObject.SendMessage("createExplosion", 1);
		help.gameObject.SendMessage("createExplosion", 2);
		GameObject[] blobs = GameObject.FindGameObjectsWithTag("Paint");
		// The three calls with 2, 1 and 2 are expected to give five blobs in total.
		Assert.Equal(5, blobs.Length);
		for (int i = 0; i < 3; i++) {
			// The first three blobs share one position and a blue tint, and the fifth has another
			// position and red; the fourth is not checked.
			Assert.Equal(new Vector3(11, 27, 21), blobs[i].transform.position);
			Assert.Equal(new Color(0, 0, 1), blobs[i].renderer.material.color);
		}
		Assert.Equal(new Vector3(2, 8, -4), blobs[4].transform.position);
		Assert.Equal(new Color(1, 0, 0), blobs[4].renderer.material.color);
	}
}

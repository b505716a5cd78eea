/*
 * While the left mouse button is held, spawns one small plane per frame at the player's position,
 * textured with a shared solid green 16x16 texture and turned to face along Z. Update keeps the
 * planes in primPlane and, on the P key, destroys all of them. Every plane property is set through
 * the dynamic runtime helpers: read a value, change it, then write it back.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CircleTrail : MonoBehaviour
{
	/// <summary>
	/// Found once by the Player tag in Awake; Update reads its position for each new plane.
	/// </summary>
	private GameObject player;

	private Vector2 oldPos;

	private Texture2D tex;

	private GameObject[] cubes;

	/// <summary>
	/// Holds every plane spawned since the last P press, newest last; each step in Update works on
	/// the last element.
	/// </summary>
	private UnityScript.Lang.Array primPlane;

	public virtual void Awake()
	{
		this.player = GameObject.FindGameObjectWithTag("Player");
		this.oldPos.x = this.player.transform.position.x;
		this.oldPos.y = this.player.transform.position.y;
		// 16x16 ARGB with no mipmaps; every pixel is then set to opaque green.
		this.tex = new Texture2D(16, 16, TextureFormat.ARGB32, false);
		for (int i = 0; i < 16; i++)
		{
			int j = 0;
			while (j < 16)
			{
				this.tex.SetPixel(i, j, new Color(0f, 1f, 0f));
				j++;
			}
		}
		// Uploads the SetPixel changes so rendering sees them.
		this.tex.Apply();
		this.primPlane = new UnityScript.Lang.Array();
	}

	public virtual void Update()
	{
		if (Input.GetMouseButton(0))
		{
			// One new plane per frame the button is down, so holding it for 60 frames adds 60
			// planes.
			this.primPlane.Push(GameObject.CreatePrimitive(PrimitiveType.Plane));

			object plane = this.primPlane[this.primPlane.length - 1];
			object planeRenderer = UnityRuntimeServices.GetProperty(plane, "renderer");
			object planeMaterial = UnityRuntimeServices.GetProperty(planeRenderer, "material");
			RuntimeServices.SetProperty(planeMaterial, "mainTexture", this.tex);
			// Writes the changed material back through the renderer and the plane so the
			// assignment is kept.
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
			{
				new UnityRuntimeServices.MemberValueTypeChange(planeRenderer, "material", planeMaterial),
				new UnityRuntimeServices.MemberValueTypeChange(plane, "renderer", planeRenderer)
			});

			plane = this.primPlane[this.primPlane.length - 1];
			object planeTransform = UnityRuntimeServices.GetProperty(plane, "transform");
			object planeScale = UnityRuntimeServices.GetProperty(planeTransform, "localScale");
			// localScale is a Vector3 struct, so the fetched value is a copy; the write-back below
			// is what applies the new x. A default plane is 10 units across, so 0.025 makes it
			// 0.25 units wide.
			RuntimeServices.SetProperty(planeScale, "x", 0.025f);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
			{
				new UnityRuntimeServices.MemberValueTypeChange(planeTransform, "localScale", planeScale),
				new UnityRuntimeServices.MemberValueTypeChange(plane, "transform", planeTransform)
			});

			plane = this.primPlane[this.primPlane.length - 1];
			planeTransform = UnityRuntimeServices.GetProperty(plane, "transform");
			planeScale = UnityRuntimeServices.GetProperty(planeTransform, "localScale");
			RuntimeServices.SetProperty(planeScale, "y", 0.01f);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
			{
				new UnityRuntimeServices.MemberValueTypeChange(planeTransform, "localScale", planeScale),
				new UnityRuntimeServices.MemberValueTypeChange(plane, "transform", planeTransform)
			});

			plane = this.primPlane[this.primPlane.length - 1];
			planeTransform = UnityRuntimeServices.GetProperty(plane, "transform");
			planeScale = UnityRuntimeServices.GetProperty(planeTransform, "localScale");
			RuntimeServices.SetProperty(planeScale, "z", 0.025f);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
			{
				new UnityRuntimeServices.MemberValueTypeChange(planeTransform, "localScale", planeScale),
				new UnityRuntimeServices.MemberValueTypeChange(plane, "transform", planeTransform)
			});

			Vector3 playerPosition = this.player.transform.position;
			plane = this.primPlane[this.primPlane.length - 1];
			planeTransform = UnityRuntimeServices.GetProperty(plane, "transform");
			// Copies the full player position, including z, which is replaced a few steps later.
			RuntimeServices.SetProperty(planeTransform, "position", playerPosition);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
			{
				new UnityRuntimeServices.MemberValueTypeChange(plane, "transform", planeTransform)
			});

			// Rotating 270 degrees about X turns the plane's face from +Y to -Z, so it lies in the
			// XY plane.
			UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(this.primPlane[this.primPlane.length - 1], "transform"), "Rotate", new object[]
			{
				new Vector3(270f, 0f, 0f)
			}, typeof(MonoBehaviour));

			plane = this.primPlane[this.primPlane.length - 1];
			planeTransform = UnityRuntimeServices.GetProperty(plane, "transform");
			object planePosition = UnityRuntimeServices.GetProperty(planeTransform, "position");
			// Forces depth to 0.1 after the position copy; in the other order, the player's z
			// would overwrite it.
			RuntimeServices.SetProperty(planePosition, "z", 0.1f);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
			{
				new UnityRuntimeServices.MemberValueTypeChange(planeTransform, "position", planePosition),
				new UnityRuntimeServices.MemberValueTypeChange(plane, "transform", planeTransform)
			});
		}
		if (Input.GetKeyDown("p"))
		{
			// Pops from the end until the list is empty; Unity removes the destroyed planes at the
			// end of the frame.
			while (this.primPlane.length > 0)
			{
				object plane = this.primPlane.Pop();
				// Elements are untyped, so any that are not already a UnityEngine.Object are
				// coerced before Destroy.
				if (!(plane is UnityEngine.Object))
				{
					plane = RuntimeServices.Coerce(plane, typeof(UnityEngine.Object));
				}
				UnityEngine.Object.Destroy((UnityEngine.Object)plane);
			}
		}
	}

	public virtual void Main()
	{
	}
}

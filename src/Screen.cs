/*
 * Turns its object into a textured quad the size of the main camera's view, about one pixel's
 * world size larger on each side, placed at the camera's x and y at depth 1.25. It starts with the
 * CanvasTexture resource; each TakeScreen call captures the rendered frame into a texture and
 * shows it on the quad. Awake must run before TakeScreen, since it adds the renderer the capture
 * is assigned to.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Screen : MonoBehaviour
{
	private int count;

	private Texture2D texture;

	private GameObject test;

	private Mesh mesh;

	private Vector3 bottomLeft;

	private Vector3 bottomRight;

	private Vector3 topLeft;

	private Vector3 topRight;

	private GameObject player;

	public virtual void Awake()
	{
		base.gameObject.AddComponent("MeshFilter");
		base.gameObject.AddComponent("MeshRenderer");
		// Takes the camera's x and y; z is then set to 1.25 through a copy, because position is a
		// struct property.
		base.gameObject.transform.position = Camera.mainCamera.transform.position;
		Vector3 position = base.gameObject.transform.position;
		position.z = 1.25f;
		base.gameObject.transform.position = position;
		this.mesh = ((MeshFilter)base.GetComponent(typeof(MeshFilter))).mesh;
		mesh.Clear();
		float width = Camera.mainCamera.pixelWidth;
		float height = Camera.mainCamera.pixelHeight;
		// World distance from the bottom-left to the top-right pixel; divided by the pixel counts
		// it gives roughly one pixel's world size, e.g. 10 units over 800 pixels gives 0.0125.
		Vector3 span = Camera.mainCamera.ScreenToWorldPoint(new Vector3(Camera.mainCamera.pixelWidth - 1, Camera.mainCamera.pixelHeight - 1, 0f)) - Camera.mainCamera.ScreenToWorldPoint(new Vector3(0f, 0f, 0f));
		float stepX = span.x / width;
		float stepY = span.y / height;
		stepX *= 1f;
		stepY *= 1f;
		// Each corner is pushed outward by one step so the quad overlaps the screen edges by about
		// a pixel.
		this.bottomLeft = Camera.mainCamera.ScreenToWorldPoint(new Vector3(0f, 0f, 0f));
		this.bottomLeft.x = this.bottomLeft.x - stepX;
		this.bottomLeft.y = this.bottomLeft.y - stepY;
		this.bottomRight = Camera.mainCamera.ScreenToWorldPoint(new Vector3(Camera.mainCamera.pixelWidth, 0f, 0f));
		this.bottomRight.x = this.bottomRight.x + stepX;
		this.bottomRight.y = this.bottomRight.y - stepY;
		this.topLeft = Camera.mainCamera.ScreenToWorldPoint(new Vector3(0f, Camera.mainCamera.pixelHeight, 0f));
		this.topLeft.x = this.topLeft.x - stepX;
		this.topLeft.y = this.topLeft.y + stepY;
		this.topRight = Camera.mainCamera.ScreenToWorldPoint(new Vector3(Camera.mainCamera.pixelWidth, Camera.mainCamera.pixelHeight, 0f));
		this.topRight.x = this.topRight.x + stepX;
		this.topRight.y = this.topRight.y + stepY;
		// Vertices are read as offsets from this object's transform; the uv order below matches,
		// so u runs left to right and v bottom to top.
		mesh.vertices = new Vector3[]
		{
			this.bottomRight,
			this.bottomLeft,
			this.topLeft,
			this.topRight
		};
		mesh.uv = new Vector2[]
		{
			new Vector2(1f, 0f),
			new Vector2(0f, 0f),
			new Vector2(0f, 1f),
			new Vector2(1f, 1f)
		};
		// Two triangles sharing the bottomRight–topLeft diagonal; both wind clockwise seen looking
		// along +Z, Unity's front-face order.
		mesh.triangles = new int[]
		{
			0,
			1,
			2,
			0,
			2,
			3
		};
		mesh.RecalculateNormals();
		mesh.RecalculateBounds();
		mesh.Optimize();
		// Shifts the object one step left and one step up after the mesh is built.
		position = base.gameObject.transform.position;
		position.x = base.gameObject.transform.position.x - stepX;
		base.gameObject.transform.position = position;
		position = base.gameObject.transform.position;
		position.y = base.gameObject.transform.position.y + stepY;
		base.gameObject.transform.position = position;
		base.gameObject.renderer.material.mainTexture = (Texture)Resources.Load("CanvasTexture");
		this.player = GameObject.FindGameObjectWithTag("Player");
	}

	public virtual void TakeScreen()
	{
		base.StartCoroutine(this.ScreenshotEncode());
	}

	public virtual IEnumerator ScreenshotEncode()
	{
		// ReadPixels must run after the frame has finished rendering, which this wait ensures.
		yield return new WaitForEndOfFrame();
		float width = Camera.mainCamera.pixelWidth;
		float height = Camera.mainCamera.pixelHeight;
		// A new texture is allocated on every call; the last capture's is destroyed.
		if (this.texture != null)
			UnityEngine.Object.Destroy(this.texture);
		this.texture = new Texture2D((int)width, (int)height, TextureFormat.ARGB32, false);
		// Copies the whole camera-sized area of the current render target into the texture at its
		// origin.
		this.texture.ReadPixels(new Rect(0f, 0f, width, height), 0, 0);
		this.texture.anisoLevel = 9;
		this.texture.filterMode = FilterMode.Point;
		this.texture.wrapMode = TextureWrapMode.Clamp;
		base.gameObject.renderer.material.mainTexture = this.texture;
		this.texture.Apply();
	}

	public virtual void Main()
	{
	}
}

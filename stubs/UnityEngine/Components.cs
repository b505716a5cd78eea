// Stand-in for the Unity engine's built-in components and assets (not the engine). What would be
// drawn or played holds the values set on it and records what was asked, no more; what would be
// physics is the host's.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public enum TextureFormat { ARGB32 }
	public enum FilterMode { Point }
	public enum TextureWrapMode { Clamp }
	[Flags] public enum CollisionFlags { CollidedAbove = 2 }

	public class Material : Object {
		public Color color = new Color(1, 1, 1);
		public Texture mainTexture;
		public Material() { }
		internal Material(Material source) { name = source.name; color = source.color; mainTexture = source.mainTexture; }
	}

	public class Texture : Object {
		public int width, height;
		public int anisoLevel;
		public FilterMode filterMode;
		public TextureWrapMode wrapMode;
	}

	public class Texture2D : Texture {
		Color[] pixels;
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) { this.width = width; this.height = height; }

		public void SetPixel(int x, int y, Color color) {
			if (pixels == null)
				pixels = new Color[width * height];
			pixels[y * width + x] = color;
		}
		public Color GetPixel(int x, int y) { return pixels == null ? new Color(0, 0, 0, 0) : pixels[y * width + x]; }
		public void Apply() { }
		// Nothing is rendered, so there is nothing to read.
		public void ReadPixels(Rect source, int destX, int destY) { }
	}

	public class Mesh : Object {
		public Vector3[] vertices;
		public Vector2[] uv;
		public int[] triangles;
		public void Clear() { vertices = null; uv = null; triangles = null; }
		public void RecalculateNormals() { }
		public void RecalculateBounds() { }
		public void Optimize() { }
	}

	public class MeshFilter : Component {
		public Mesh mesh = new Mesh();
	}

	public class Renderer : Component {
		public Material material = new Material();
		public bool enabled = true;
	}
	public class MeshRenderer : Renderer { }
	public class TrailRenderer : Renderer { }

	public class Collider : Component {
		internal virtual Vector3 Extent() { return Vector3.one; }
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.Scale(Extent(), transform.localScale)); } }
	}

	public class BoxCollider : Collider {
		public Vector3 size = Vector3.one;
		internal override Vector3 Extent() { return size; }
	}

	public class SphereCollider : Collider {
		public float radius = 0.5f;
		internal override Vector3 Extent() { return Vector3.one * (radius * 2); }
	}

	public class ControllerColliderHit {
		public Collider collider;
		public Vector3 moveDirection;
		public Vector3 normal;
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public class CharacterController : Collider {
		// Set by the host: whether the controller stands on something (a Move upward leaves the
		// ground), and the contact that each Move reports to OnControllerColliderHit, as the
		// engine reports contacts during Move.
		public bool isGrounded;
		public ControllerColliderHit contact;

		public CollisionFlags Move(Vector3 motion) {
			transform.position = transform.position + motion;
			isGrounded = isGrounded && motion.y <= 0;
			if (contact != null)
				gameObject.SendMessage("OnControllerColliderHit", contact, SendMessageOptions.DontRequireReceiver);
			return default(CollisionFlags);
		}
	}

	public class Rigidbody : Component { }

	public class AudioClip : Object { }

	public class AudioSource : Component {
		public float volume = 1;
		public bool isPlaying;
		// Every clip asked for by PlayClipAtPoint, for the host to read.
		public static readonly List<AudioClip> played = new List<AudioClip>();

		public void Stop() { isPlaying = false; }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { played.Add(clip); }
	}

	public class Animation : Component {
		// The animation last asked for; null once stopped.
		public string playing;
		public bool Play(string animation) { playing = animation; return true; }
		public void CrossFade(string animation) { playing = animation; }
		public void Stop() { playing = null; }
	}

	public class ParticleEmitter : Component {
		public bool emit = true;
	}

	public class GUITexture : Component {
		public Rect pixelInset;
		public Texture texture;
	}

	// An orthographic camera ten units tall; the host sets its pixel size.
	public class Camera : Component {
		public int pixelWidth = 800, pixelHeight = 600;

		public static Camera mainCamera {
			get {
				GameObject o = GameObject.FindGameObjectWithTag("MainCamera");
				return o == null ? null : (Camera)o.GetComponent(typeof(Camera));
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 p) {
			float unit = 10f / pixelHeight;
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - pixelWidth / 2f) * unit, c.y + (p.y - pixelHeight / 2f) * unit, c.z + p.z);
		}
	}
}

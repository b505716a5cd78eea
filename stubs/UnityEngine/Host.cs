// The host's part of the stand-in engine (not the engine): it builds a scene, loads it, works the
// input device and runs the frame loop.

namespace UnityEngine {
	public static class Host {
		// Empties the scene and everything the engine recorded; objects made now are the scene's,
		// and wake when Load is called, after their inspector fields are set.
		public static void NewScene() {
			Scene.objects.Clear();
			Scene.destroying.Clear();
			Scene.routines.Clear();
			Scene.loading = true;
			Scene.frame = 0;
			Time.time = 0;
			Input.down.Clear();
			Input.held.Clear();
			Input.tapped.Clear();
			Input.axes.Clear();
			GUI.drawn.Clear();
			GUI.click = null;
			AudioSource.played.Clear();
			Application.requestedLevel = null;
			Application.quitRequested = false;
		}

		// An asset outside the scene, to be instantiated.
		public static GameObject Prefab(string name) {
			GameObject prefab = new GameObject(name, false);
			prefab.AddComponent(typeof(Transform));
			return prefab;
		}

		// Wakes every object of the scene, as a scene load does.
		public static void Load() {
			Scene.loading = false;
			foreach (GameObject o in Scene.objects.ToArray())
				foreach (Component c in o.components.ToArray())
					Scene.Awake(c);
		}

		// Presses a key or button for one frame.
		public static void Press(string name) {
			Input.down.Add(Input.Name(name));
			Input.tapped.Add(Input.Name(name));
		}

		// Holds a key or button down from the next frame on, until released.
		public static void Hold(string name) {
			if (Input.held.Add(Input.Name(name)))
				Input.down.Add(Input.Name(name));
		}
		public static void Release(string name) { Input.held.Remove(Input.Name(name)); }
		public static void Axis(string name, float value) { Input.axes[name] = value; }

		// Clicks the GUI at a point for one frame.
		public static void Click(float x, float y) { GUI.click = new Vector2(x, y); }

		// One frame: time moves on, then Update, FixedUpdate, coroutines, OnGUI, end-of-frame work
		// and destroys.
		public static void Frame() {
			Scene.frame++;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Scene.Behaviours())
				if (!b.started) {
					b.started = true;
					Scene.Call(b, "Start", null);
				}
			foreach (MonoBehaviour b in Scene.Behaviours())
				Scene.Call(b, "Update", null);
			foreach (MonoBehaviour b in Scene.Behaviours())
				if (b.started)
					Scene.Call(b, "FixedUpdate", null);
			Scene.StepRoutines(false);
			GUI.drawn.Clear();
			foreach (MonoBehaviour b in Scene.Behaviours())
				if (b.started)
					Scene.Call(b, "OnGUI", null);
			Scene.StepRoutines(true);
			Scene.DestroyMarked();
			Input.down.Clear();
			Input.tapped.Clear();
			GUI.click = null;
		}

		public static void Frames(int count) {
			for (int i = 0; i < count; i++)
				Frame();
		}

		// Runs frames until the given seconds have gone by.
		public static void Run(float seconds) {
			float end = Time.time + seconds;
			while (Time.time < end)
				Frame();
		}
	}
}

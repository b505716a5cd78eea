// Stand-in for the Unity engine's services (not the engine): Time, Input, Application, GUI, Screen,
// Resources and Gizmos. Input is the device the host works; Application records what was asked
// for the host to act on; GUI records what was drawn; nothing is rendered.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	public enum KeyCode {
		Return, Escape, A, D, P, S, W, F9, UpArrow, DownArrow, RightArrow, LeftArrow, Mouse0,
		JoystickButton0, JoystickButton1, JoystickButton2, JoystickButton3, JoystickButton7,
		Joystick1Button0, Joystick1Button7, Joystick2Button0
	}

	public static class Time {
		// The host moves time on; a power of two as the step adds up exactly.
		public static float time { get; internal set; }
		public static float deltaTime { get; set; } = 1f / 64;
	}

	public static class Input {
		internal static readonly HashSet<string> down = new HashSet<string>(), held = new HashSet<string>(), tapped = new HashSet<string>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		// Key names and KeyCode agree: "return" is KeyCode.Return. Other names are buttons.
		internal static string Name(string name) {
			KeyCode key;
			return Enum.TryParse(name, true, out key) ? key.ToString() : name;
		}

		public static bool GetKey(KeyCode key) { return held.Contains(key.ToString()) || tapped.Contains(key.ToString()); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key.ToString()); }
		public static bool GetKeyDown(string name) { return down.Contains(Name(name)); }
		public static bool GetButton(string name) { return held.Contains(name) || tapped.Contains(name); }
		public static bool GetButtonDown(string name) { return down.Contains(name); }
		public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
		public static float GetAxisRaw(string name) { float v; return axes.TryGetValue(name, out v) ? v : 0; }
	}

	public static class Application {
		// What the scripts asked for, for the host to act on: a level (index or name) and quitting.
		public static object requestedLevel;
		public static bool quitRequested;
		// What the host has loaded.
		public static int loadedLevel;
		public static string loadedLevelName = "";

		public static void LoadLevel(int index) { requestedLevel = index; }
		public static void LoadLevel(string name) { requestedLevel = name; }
		public static void Quit() { quitRequested = true; }

		// Nothing is rendered, so the capture is a blank placeholder image.
		public static void CaptureScreenshot(string filename) {
			string folder = Path.GetDirectoryName(filename);
			if (folder != "")
				Directory.CreateDirectory(folder);
			File.WriteAllBytes(filename, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII="));
		}
	}

	public static class Screen {
		public static int width = 1280, height = 720;
	}

	public class GUISkin : Object { }
	public class GUIStyleState { public Texture2D background; }
	public class GUIStyle { public GUIStyleState normal = new GUIStyleState(); }

	public static class GUI {
		public static GUISkin skin;
		// What OnGUI drew this frame, and where the host clicked, if it did.
		public static readonly List<(Rect rect, string text)> drawn = new List<(Rect, string)>();
		internal static Vector2? click;

		public static void Label(Rect position, string text) { drawn.Add((position, text)); }
		public static void Label(Rect position, string text, GUIStyle style) { drawn.Add((position, text)); }
		public static bool Button(Rect position, string text) {
			drawn.Add((position, text));
			return click.HasValue && position.Contains(click.Value);
		}
	}

	public static class Resources {
		// Finds an asset by name under Assets/Resources beside the program; images load as textures.
		public static Object Load(string path) {
			string folder = Path.Combine(AppContext.BaseDirectory, "Assets", "Resources");
			if (!Directory.Exists(folder))
				return null;
			foreach (string file in Directory.GetFiles(folder, path + ".*")) {
				byte[] png = File.ReadAllBytes(file);
				Texture2D texture = new Texture2D(png[18] << 8 | png[19], png[22] << 8 | png[23], TextureFormat.ARGB32, false);
				texture.name = path;
				return texture;
			}
			return null;
		}
	}

	public static class Gizmos {
		public static void DrawIcon(Vector3 center, string name) { }
	}
}

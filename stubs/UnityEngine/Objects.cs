// Stand-in for the Unity engine's scene objects (not the engine): Object, GameObject, Component,
// MonoBehaviour and Transform. It renders nothing and has no physics; it keeps the scene's objects,
// finds messages by name, runs coroutines and copies objects as the engine's serializer does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine {
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum PrimitiveType { Plane }

	/// <summary>
	/// Object does not override == as Unity's does, so an object destroyed here still compares
	/// unequal to null, where in Unity a destroyed object reads as null.
	/// </summary>
	public class Object {
		public string name;
		[NonSerialized] internal bool destroyed;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject clone = Scene.Clone(source, position, rotation);
			if (original is GameObject)
				return clone;
			return clone.components[source.components.IndexOf((Component)original)];
		}

		// The object goes at the end of the frame.
		public static void Destroy(Object obj) {
			if (obj != null)
				Scene.destroying.Add(obj);
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		/// <summary>
		/// Any string is taken as a tag here; Unity throws when a tag not defined in its tag list
		/// is set.
		/// </summary>
		public string tag = "Untagged";

		public GameObject(string name) : this(name, true) {
			AddComponent(typeof(Transform));
		}
		internal GameObject(string name, bool inScene) {
			this.name = name;
			if (inScene)
				Scene.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components[0]; } }
		public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }
		public Collider collider { get { return (Collider)GetComponent(typeof(Collider)); } }
		public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }
		public Animation animation { get { return (Animation)GetComponent(typeof(Animation)); } }

		public Component AddComponent(Type type) {
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(required.type) == null)
					AddComponent(required.type);
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			Scene.Serialize(component);
			components.Add(component);
			if (Scene.IsLive(this))
				Scene.Awake(component);
			return component;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(string className) {
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
				foreach (Type type in assembly.GetTypes())
					if (type.Name == className && typeof(Component).IsAssignableFrom(type))
						return AddComponent(type);
			throw new ArgumentException("No component class named " + className);
		}

		public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		// Objects have no children here, so this is the object's own components of the type.
		public Component[] GetComponentsInChildren(Type type) { return components.FindAll(type.IsInstanceOfType).ToArray(); }

		public void SendMessage(string methodName) { SendMessage(methodName, null); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			if (!Scene.Send(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
				Console.Error.WriteLine("SendMessage " + methodName + " has no receiver on " + name + "!");
		}

		/// <summary>
		/// A tag that is not defined gives null here, and an empty array below, unlike Unity, which
		/// throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) { return Scene.objects.Find(o => o.tag == tag); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Scene.objects.FindAll(o => o.tag == tag).ToArray(); }

		/// <summary>
		/// The primitive here gets an empty mesh and no collider, where Unity's comes with the
		/// plane's geometry and a mesh collider.
		/// </summary>
		public static GameObject CreatePrimitive(PrimitiveType type) {
			GameObject primitive = new GameObject(type.ToString());
			primitive.AddComponent(typeof(MeshFilter));
			primitive.AddComponent(typeof(MeshRenderer));
			return primitive;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		internal Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	public class AddComponentMenu : Attribute {
		public AddComponentMenu(string menuName) { }
	}

	public class ExecuteInEditMode : Attribute { }

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Collider collider { get { return gameObject.collider; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Animation animation { get { return gameObject.animation; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public Component[] GetComponentsInChildren(Type type) { return gameObject.GetComponentsInChildren(type); }
		public void SendMessage(string methodName, SendMessageOptions options) { gameObject.SendMessage(methodName, options); }
	}

	public class MonoBehaviour : Component {
		[NonSerialized] internal bool awoken, started;

		/// <summary>
		/// Returns nothing, where Unity's returns a Coroutine that can be yielded on or passed to
		/// StopCoroutine.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) { Scene.StartCoroutine(this, routine); }
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class WaitForEndOfFrame { }

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = Vector3.one;
		Quaternion turn = Quaternion.identity;
		Vector3 euler;

		public Quaternion rotation {
			get { return turn; }
			set { turn = value; euler = value.eulerAngles; }
		}

		// Kept as set, so that a quarter turn reads back as 90 and not 89.99.
		public Vector3 localEulerAngles {
			get { return euler; }
			set { euler = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); turn = Quaternion.Euler(euler); }
		}
		static float Wrap(float degrees) { degrees %= 360; return degrees < 0 ? degrees + 360 : degrees; }

		public void Rotate(Vector3 eulerAngles) { rotation = turn * Quaternion.Euler(eulerAngles); }

		public Vector3 TransformDirection(Vector3 direction) { return turn * direction; }
		public Vector3 TransformPoint(Vector3 point) { return position + turn * Vector3.Scale(localScale, point); }
		public Vector3 InverseTransformPoint(Vector3 point) {
			Vector3 local = turn.inverse * (point - position);
			return new Vector3(local.x / localScale.x, local.y / localScale.y, local.z / localScale.z);
		}
	}

	// The scene: its objects in creation order, the coroutines and what is to be destroyed.
	internal static class Scene {
		internal class Routine {
			internal MonoBehaviour owner;
			internal IEnumerator body;
			internal object wait;
			internal float resumeAt;
			internal int steppedIn;
			internal bool done;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroying = new List<Object>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static bool loading;
		internal static int frame;
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		internal static bool IsLive(GameObject o) { return !loading && objects.Contains(o); }

		internal static void Awake(Component component) {
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour == null || behaviour.awoken)
				return;
			behaviour.awoken = true;
			Call(behaviour, "Awake", null);
		}

		internal static IEnumerable<MonoBehaviour> Behaviours() {
			foreach (GameObject o in objects.ToArray())
				foreach (Component c in o.components.ToArray())
					if (c is MonoBehaviour b && !b.destroyed)
						yield return b;
		}

		internal static bool Send(GameObject target, string name, object value) {
			bool received = false;
			foreach (Component c in target.components.ToArray())
				if (c is MonoBehaviour b)
					received |= Call(b, name, value);
			return received;
		}

		// A message method is found by name, public or private; one that returns IEnumerator runs
		// as a coroutine.
		internal static bool Call(MonoBehaviour behaviour, string name, object value) {
			MethodInfo method = Find(behaviour.GetType(), name);
			if (method == null)
				return false;
			object result;
			try {
				result = method.Invoke(behaviour, method.GetParameters().Length == 1 ? new[] { value } : null);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
			if (result is IEnumerator routine)
				StartCoroutine(behaviour, routine);
			return true;
		}

		static MethodInfo Find(Type type, string name) {
			if (messages.TryGetValue((type, name), out MethodInfo found))
				return found;
			for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1 && (found == null || m.GetParameters().Length == 1))
						found = m;
			return messages[(type, name)] = found;
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body) {
			Routine routine = new Routine { owner = owner, body = body };
			routines.Add(routine);
			Step(routine);
		}

		internal static void Step(Routine routine) {
			routine.steppedIn = frame;
			if (!routine.body.MoveNext()) {
				routine.done = true;
				return;
			}
			routine.wait = routine.body.Current;
			if (routine.wait is WaitForSeconds seconds)
				routine.resumeAt = Time.time + seconds.seconds;
		}

		// Resumes, once a frame at most, the coroutines whose wait is over.
		internal static void StepRoutines(bool endOfFrame) {
			foreach (Routine routine in routines.ToArray()) {
				if (routine.done || routine.steppedIn == frame || routine.owner.gameObject.destroyed)
					continue;
				bool ready = routine.wait is WaitForEndOfFrame ? endOfFrame
					: !endOfFrame && (!(routine.wait is WaitForSeconds) || Time.time >= routine.resumeAt);
				if (ready)
					Step(routine);
			}
			routines.RemoveAll(r => r.done || r.owner.gameObject.destroyed);
		}

		internal static void DestroyMarked() {
			foreach (Object obj in destroying.ToArray()) {
				obj.destroyed = true;
				if (obj is GameObject o) {
					objects.Remove(o);
					foreach (Component c in o.components)
						c.destroyed = true;
				} else if (obj is Component c)
					c.gameObject.components.Remove(c);
			}
			destroying.Clear();
			routines.RemoveAll(r => r.owner.destroyed || r.owner.gameObject.destroyed);
		}

		// Copies the object with every component, as the engine's serializer does.
		internal static GameObject Clone(GameObject source, Vector3 position, Quaternion rotation) {
			GameObject clone = new GameObject(source.name + "(Clone)", false);
			Dictionary<object, object> map = new Dictionary<object, object> { { source, clone } };
			foreach (Component c in source.components) {
				Component copy = (Component)Activator.CreateInstance(c.GetType());
				clone.components.Add(copy);
				map[c] = copy;
			}
			for (int i = 0; i < source.components.Count; i++)
				CopyFields(source.components[i], clone.components[i], map);
			clone.tag = source.tag;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			objects.Add(clone);
			foreach (Component c in clone.components.ToArray())
				Awake(c);
			return clone;
		}

		// The engine's own types keep all their state; a script keeps its public fields, with a
		// [Serializable] plain class copied too. References into the original point at the clone.
		static void CopyFields(object from, object to, Dictionary<object, object> map) {
			for (Type t = from.GetType(); t != null && t != typeof(object); t = t.BaseType) {
				bool engine = t.Assembly == typeof(Object).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((engine || f.IsPublic) && !f.IsDefined(typeof(NonSerializedAttribute), false) && !f.IsInitOnly)
						f.SetValue(to, CopyValue(f.GetValue(from), map));
			}
			if (to is Renderer renderer)
				renderer.material = new Material(renderer.material);
		}

		// As the serializer does, a script's [Serializable] plain class field always holds one.
		internal static void Serialize(Component component) {
			foreach (FieldInfo f in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				if (f.GetValue(component) == null && IsPlainSerializable(f.FieldType))
					f.SetValue(component, Activator.CreateInstance(f.FieldType));
		}

		static bool IsPlainSerializable(Type type) {
			return type.IsClass && !typeof(Object).IsAssignableFrom(type) && type.Assembly != typeof(object).Assembly
				&& type.IsDefined(typeof(SerializableAttribute), false);
		}

		static object CopyValue(object value, Dictionary<object, object> map) {
			if (value == null)
				return null;
			if (map.TryGetValue(value, out object mapped))
				return mapped;
			if (!IsPlainSerializable(value.GetType()))
				return value;
			object copy = Activator.CreateInstance(value.GetType());
			CopyFields(value, copy, map);
			return copy;
		}
	}
}

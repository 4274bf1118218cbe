// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement): Unity is not on
// these machines. It holds only the members that src/ calls, plus the host's part that Unity plays and that the
// example and the tests call instead: PlayerLoop (frames, Reset, Wire) and Input.PressKey / Input.SetAxis.
// There is no physics, rendering or hierarchy: the host calls a trigger's OnTriggerEnter/OnTriggerExit itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>
		/// Takes effect at once, so the object tests false on the very next line, unlike Unity,
		/// which destroys it only after the current Update loop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (ReferenceEquals(obj, null)) return;
			obj.destroyed = true;
			if (obj is GameObject go)
				foreach (Component c in go.components) c.destroyed = true;
		}

		public static implicit operator bool(Object obj)
		{
			if (ReferenceEquals(obj, null) || obj.destroyed) return false;
			return !(obj is Component c) || !c.gameObject.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			if (ReferenceEquals(b, null)) return !a;
			if (ReferenceEquals(a, null)) return !b;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return ReferenceEquals(this, other); }
		public override int GetHashCode() { return base.GetHashCode(); }
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		bool active = true;
		internal List<Component> components = new List<Component>();
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			PlayerLoop.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		public bool activeSelf { get { return active; } }
		/// <summary>
		/// Reports only the object's own flag, unlike Unity, where an inactive parent also makes it
		/// false.
		/// </summary>
		public bool activeInHierarchy { get { return active; } }

		public void SetActive(bool value)
		{
			if (destroyed) throw new MissingReferenceException("The object of type 'GameObject' has been destroyed: " + name);
			active = value;
		}

		/// <summary>
		/// Awake waits for the next PlayerLoop.Frame, unlike Unity, which calls Awake during
		/// AddComponent on an active object.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.name = name;
			c.gameObject = this;
			components.Add(c);
			PlayerLoop.components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T && !c.destroyed) return (T)c;
			return null;
		}

		/// <summary>
		/// Compares the whole name, so a name with slashes matches only an object named exactly
		/// that way, unlike Unity, which reads slashes as a path down the hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in PlayerLoop.objects)
				if (go && go.active && go.name == name) return go;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public enum Space { World }

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;

		/// <summary>
		/// Adds each angle and wraps it into 0 to 360, unlike Unity, which composes the turn as a
		/// rotation, so turns about more than one axis can give other angles.
		/// </summary>
		public void Rotate(Vector3 eulers, Space relativeTo)
		{
			eulerAngles = new Vector3(Mathf.Repeat(eulerAngles.x + eulers.x, 360), Mathf.Repeat(eulerAngles.y + eulers.y, 360),
				Mathf.Repeat(eulerAngles.z + eulers.z, 360));
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message) { Console.WriteLine(message); }

		public void Invoke(string methodName, float time)
		{
			PlayerLoop.invokes.Add(new PlayerLoop.Call { owner = this, method = methodName, due = Time.time + time });
		}

		public bool IsInvoking(string methodName)
		{
			return PlayerLoop.invokes.Exists(i => i.owner == this && i.method == methodName);
		}

		public void StartCoroutine(IEnumerator routine)
		{
			PlayerLoop.Step(new PlayerLoop.Call { owner = this, routine = routine });
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }

	public class Rigidbody : Component
	{
		public Vector3 centerOfMass;
	}

	public class Animator : Behaviour { }

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Renderer : Component
	{
		public Material sharedMaterial;
	}

	public class Material : Object
	{
		Dictionary<string, float> floats = new Dictionary<string, float>();
		Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();

		public float GetFloat(string name) { float v; floats.TryGetValue(name, out v); return v; }
		public void SetFloat(string name, float value) { floats[name] = value; }
		public Vector4 GetVector(string name) { Vector4 v; vectors.TryGetValue(name, out v); return v; }
		public void SetVector(string name, Vector4 value) { vectors[name] = value; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Vector4
	{
		public float x, y, z, w;
		public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Vector4 operator *(Vector4 a, float d) { return new Vector4(a.x * d, a.y * d, a.z * d, a.w * d); }
	}

	public static class Mathf
	{
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
		public static float Repeat(float t, float length) { return Math.Clamp(t - (float)Math.Floor(t / length) * length, 0, length); }
	}

	public enum KeyCode { Escape = 27 }

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime, time;
	}

	public static class Input
	{
		static HashSet<KeyCode> down = new HashSet<KeyCode>();
		internal static Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static float GetAxis(string axisName) { float v; axes.TryGetValue(axisName, out v); return v; }

		// The host's part: a key down for the next frame, and an axis held at a value until it is set again.
		public static void PressKey(KeyCode key) { down.Add(key); }
		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }
		internal static void ReleaseKeys() { down.Clear(); }
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) { int v; ints.TryGetValue(key, out v); return v; }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Application
	{
		public static bool isPlaying = true;
		/// <summary>
		/// Only clears isPlaying, which Unity exposes as read-only; the program keeps running.
		/// </summary>
		public static void Quit() { isPlaying = false; }
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class WaitForSecondsRealtime
	{
		internal float seconds;
		public WaitForSecondsRealtime(float time) { seconds = time; }
	}

	public class MissingReferenceException : Exception
	{
		public MissingReferenceException(string message) : base(message) { }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute { }

	// The host's part: Unity's player loop, as the example and the tests drive it.
	public static class PlayerLoop
	{
		internal class Call
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public float due;
			public bool realtime;
			public int frame;
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Component> components = new List<Component>();
		internal static List<Call> invokes = new List<Call>();
		static List<Call> routines = new List<Call>();
		static int frameCount;
		static float realtime;
		const float epsilon = 1e-4f;

		// One frame: Awake, Start and Update of the live scripts, then the Invokes and coroutines that are due.
		public static void Frame(float seconds = 1 / 30f)
		{
			frameCount++;
			realtime += seconds;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> live = components.OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour b in live)
				if (Active(b) && !b.awoken) { b.awoken = true; Send(b, "Awake"); }
			foreach (MonoBehaviour b in live)
				if (Active(b) && b.awoken && !b.started && b.enabled) { b.started = true; Send(b, "Start"); }
			foreach (MonoBehaviour b in live)
				if (Active(b) && b.started && b.enabled) Send(b, "Update");

			List<Call> due = invokes.FindAll(i => i.due <= Time.time + epsilon);
			due.Sort((a, b) => a.due.CompareTo(b.due));
			foreach (Call i in due)
			{
				invokes.Remove(i);
				if (i.owner) Send(i.owner, i.method);
			}
			foreach (Call r in routines.ToArray())
			{
				routines.Remove(r);
				// A routine stops only when its owner is destroyed, unlike Unity, which also stops
				// it when the object is made inactive.
				if (!r.owner) continue;
				if (r.frame >= frameCount || r.due > (r.realtime ? realtime : Time.time) + epsilon) routines.Add(r);
				else Step(r);
			}
			Input.ReleaseKeys();
			if (SceneManager.loading)
			{
				SceneManager.loading = false;
				DestroyAll();
			}
		}

		// Frames of 1/30 s for that much unscaled time.
		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds * 30); i > 0; i--) Frame();
		}

		public static void Reset()
		{
			DestroyAll();
			PlayerPrefs.ints.Clear();
			Time.timeScale = 1;
			Time.time = 0;
			Time.deltaTime = 0;
			Input.ReleaseKeys();
			Input.axes.Clear();
			ControlFreak2.CF2Input.held.Clear();
			Advertisements.Advertisement.Serve(false);
			SceneManager.LoadScene(0, LoadSceneMode.Single);
			SceneManager.loading = false;
			Application.isPlaying = true;
		}

		// Fills each public GameObject, Transform, Text or Button field still empty with a new object named after it.
		public static T Wire<T>(T component) where T : Component
		{
			foreach (FieldInfo f in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (f.GetValue(component) != null) continue;
				if (f.FieldType == typeof(GameObject)) f.SetValue(component, new GameObject(f.Name));
				else if (f.FieldType == typeof(Transform)) f.SetValue(component, new GameObject(f.Name).transform);
				else if (f.FieldType == typeof(Text)) f.SetValue(component, new GameObject(f.Name).AddComponent<Text>());
				else if (f.FieldType == typeof(Button)) f.SetValue(component, new GameObject(f.Name).AddComponent<Button>());
			}
			return component;
		}

		internal static void Step(Call r)
		{
			if (!r.routine.MoveNext()) return;
			r.realtime = r.routine.Current is WaitForSecondsRealtime;
			r.due = r.routine.Current is WaitForSeconds wait ? Time.time + wait.seconds
				: r.routine.Current is WaitForSecondsRealtime real ? realtime + real.seconds : 0;
			r.frame = frameCount;
			routines.Add(r);
		}

		static bool Active(MonoBehaviour b)
		{
			return b && b.gameObject.activeSelf;
		}

		static void Send(Component c, string message)
		{
			MethodInfo m = c.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
				null, Type.EmptyTypes, null);
			if (m != null) m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		static void DestroyAll()
		{
			foreach (GameObject go in objects) Object.Destroy(go);
			objects.Clear();
			components.Clear();
			invokes.Clear();
			routines.Clear();
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = "";
	}

	public class Button : MonoBehaviour
	{
		public bool interactable = true;
	}
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single }

	public struct Scene
	{
		public int buildIndex { get; internal set; }
	}

	public static class SceneManager
	{
		static int active;
		internal static bool loading;

		public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode)
		{
			active = sceneBuildIndex;
			loading = true;
		}

		public static Scene GetActiveScene() { return new Scene { buildIndex = active }; }
	}
}

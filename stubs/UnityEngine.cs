// Stand-in of the Unity engine, for running these scripts here: not Unity. It holds only the
// members the scripts call, and what the engine itself does to play a scene (AddComponent with
// Awake, a frame step that runs Start, Update, coroutines and Invoke timers, one-frame taps and
// touches, axes, a settable screen size). Nothing is drawn and no scene is loaded.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector3 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;
	}

	/// <summary>A blank placeholder: no art is written.</summary>
	public class Texture
	{
		public string name;
	}

	public class GameObject
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		private readonly List<Component> components = new List<Component>();
		private bool activeSelf = true;
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			scene.Add(this);
		}

		public static GameObject Find(string name)
		{
			return scene.FirstOrDefault(g => g.activeSelf && g.name == name);
		}

		public static GameObject FindWithTag(string tag)
		{
			return scene.FirstOrDefault(g => g.activeSelf && g.tag == tag);
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public GUITexture guiTexture
		{
			get { return GetComponent<GUITexture>(); }
		}

		public bool active
		{
			get { return activeSelf; }
			set { SetActive(value); }
		}

		/// <summary>Setting an object active wakes the components added while it was inactive.</summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value)
			{
				foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
				{
					behaviour.Wake();
				}
			}
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>Awake runs at once on an active object, else when the object is first set active.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (activeSelf && component is MonoBehaviour behaviour)
			{
				behaviour.Wake();
			}
			return component;
		}

		/// <summary>Calls the named method on each component; with no receiver it logs an error.</summary>
		public void SendMessage(string methodName)
		{
			bool received = false;
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
			{
				received |= behaviour.Call(methodName);
			}
			if (!received)
			{
				Debug.Log("Error: SendMessage " + methodName + " has no receiver!");
			}
		}

		internal IEnumerable<MonoBehaviour> Behaviours()
		{
			return components.OfType<MonoBehaviour>();
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public GUITexture guiTexture
		{
			get { return gameObject.GetComponent<GUITexture>(); }
		}

		public GUIText guiText
		{
			get { return gameObject.GetComponent<GUIText>(); }
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public void Translate(float x, float y, float z)
		{
			position = new Vector3(position.x + x, position.y + y, position.z + z);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Texture texture;
		public Color color = new Color { r = 0.5f, g = 0.5f, b = 0.5f, a = 0.5f };

		/// <summary>The pixel rect: the position in screen fractions times the screen size, plus the inset.</summary>
		public Rect GetScreenRect()
		{
			return new Rect(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : Behaviour
	{
		public string text;
		public int fontSize;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		private class Timer
		{
			public string method;
			public IEnumerator routine;
			public double due;
		}

		private readonly List<Timer> timers = new List<Timer>();
		private bool awoken;
		internal bool started;

		public static void print(object message)
		{
			Debug.Log(message);
		}

		public void StartCoroutine(string methodName)
		{
			Call(methodName);
		}

		public void Invoke(string methodName, float time)
		{
			timers.Add(new Timer { method = methodName, due = Engine.time + time });
		}

		internal void Wake()
		{
			if (!awoken)
			{
				awoken = true;
				Call("Awake");
			}
		}

		/// <summary>Calls the named method whatever its access; one that returns IEnumerator runs as a coroutine.</summary>
		internal bool Call(string methodName)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method == null)
			{
				return false;
			}
			IEnumerator routine = method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null) as IEnumerator;
			if (routine != null)
			{
				Resume(routine);
			}
			return true;
		}

		private void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				timers.Add(new Timer { routine = routine, due = Engine.time + (wait == null ? 0 : wait.seconds) });
			}
		}

		/// <summary>Runs the Invoke timers and coroutines that are due.</summary>
		internal void Tick()
		{
			foreach (Timer timer in timers.Where(t => t.due <= Engine.time + 1e-4).ToList())
			{
				timers.Remove(timer);
				if (timer.routine != null)
				{
					Resume(timer.routine);
				}
				else
				{
					Call(timer.method);
				}
			}
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Screen
	{
		public static int width = 1920;
		public static int height = 1080;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public enum TouchPhase
	{
		Moved
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}

	public static class Input
	{
		private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		private static bool pressed;
		private static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && pressed;
		}

		public static int touchCount
		{
			get { return touches.Length; }
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		public static float GetAxis(string axisName)
		{
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0;
		}

		/// <summary>Presses the left mouse button at a pixel point for the next frame.</summary>
		public static void Tap(float x, float y)
		{
			mousePosition = new Vector3(x, y, 0);
			pressed = true;
		}

		/// <summary>Gives one moving touch with its delta for the next frame.</summary>
		public static void Drag(float dx, float dy)
		{
			touches = new[] { new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(dx, dy) } };
		}

		/// <summary>Holds an axis at a value until it is set again.</summary>
		public static void SetAxis(string axisName, float value)
		{
			axes[axisName] = value;
		}

		internal static void EndFrame()
		{
			pressed = false;
			touches = new Touch[0];
		}
	}

	public static class Application
	{
		public static int loadedLevel;
		/// <summary>The level LoadLevel was last asked for, a name or an index; no scene is loaded.</summary>
		public static object levelAsked;

		public static void LoadLevel(string name)
		{
			levelAsked = name;
			Debug.Log("LoadLevel " + name);
		}

		public static void LoadLevel(int index)
		{
			levelAsked = index;
			Debug.Log("LoadLevel " + index);
		}
	}

	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}
	}

	/// <summary>The engine's own loop, which the example and the tests drive.</summary>
	public static class Engine
	{
		internal static double time;

		/// <summary>Empties the scene, the input and the level asked for, as a new scene starts.</summary>
		public static void NewScene()
		{
			GameObject.scene.Clear();
			Input.EndFrame();
			Application.levelAsked = null;
		}

		/// <summary>One frame: Start once, then Update on enabled components of active objects, then the due timers and coroutines.</summary>
		public static void Frame(float deltaTime)
		{
			time += deltaTime;
			Time.deltaTime = deltaTime;
			List<MonoBehaviour> live = GameObject.scene.Where(g => g.active).SelectMany(g => g.Behaviours()).ToList();
			foreach (MonoBehaviour behaviour in live.Where(b => b.enabled && !b.started))
			{
				behaviour.started = true;
				behaviour.Call("Start");
			}
			foreach (MonoBehaviour behaviour in live.Where(b => b.enabled && b.gameObject.active))
			{
				behaviour.Call("Update");
			}
			foreach (MonoBehaviour behaviour in live.Where(b => b.gameObject.active))
			{
				behaviour.Tick();
			}
			Input.EndFrame();
		}

		/// <summary>Runs frames of an eighth of a second for the given time.</summary>
		public static void Run(float seconds)
		{
			for (float t = 0; t < seconds; t += 0.125f)
			{
				Frame(0.125f);
			}
		}
	}
}

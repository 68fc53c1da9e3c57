// Stand-in for the Unity engine, which can't be had here: only the members that the scripts in
// src/ use, plus Player, the little that a host needs to load scenes and run frames the way
// Unity's player does. There is no renderer, physics engine or sound device: GUI calls are listed,
// contacts are handed in by the host, and sounds and addresses are printed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Texture : Object {}

	public class AudioClip : Object {}

	public class GUIStyle : Object {}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }

		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }

		public static float Distance (Vector3 a, Vector3 b)
		{
			return MathF.Sqrt ((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public override string ToString ()
		{
			return FormattableString.Invariant ($"({x}, {y}, {z})");
		}
	}

	public enum Space { World }

	public enum KeyCode { Escape }

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString ()
		{
			return FormattableString.Invariant ($"({x}, {y}, {width}, {height})");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;

		public void Rotate (Vector3 eulers, Space relativeTo)
		{
			eulerAngles = new Vector3 (eulerAngles.x + eulers.x, eulerAngles.y + eulers.y, eulerAngles.z + eulers.z);
		}
	}

	public class AudioSource : Component
	{
		// No sound device: the clip's name is printed.
		public void PlayOneShot (AudioClip clip)
		{
			Console.WriteLine ("sound " + clip.name);
		}
	}

	public class Collider : Component {}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public AudioSource audio { get { return gameObject.GetComponent<AudioSource> (); } }

		public static void print (object message)
		{
			Console.WriteLine (message);
		}
	}

	public class GameObject : Object
	{
		public Transform transform;
		List<Component> components = new List<Component> ();

		// A new object joins the loaded scene.
		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Player.objects.Add (this);
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		internal IEnumerable<MonoBehaviour> scripts { get { return components.OfType<MonoBehaviour> (); } }

		public static GameObject Find (string name)
		{
			return Player.objects.Find (o => o.name == name);
		}

		public void SendMessage (string methodName)
		{
			SendMessage (methodName, null, SendMessageOptions.RequireReceiver);
		}

		// Calls the method, whatever its access, on every script of this object that has it.
		public void SendMessage (string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (MonoBehaviour script in scripts.ToList ())
				received |= Player.Call (script, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Console.WriteLine ("SendMessage " + methodName + " has no receiver!");
		}
	}

	public static class Screen
	{
		public static int width, height;
	}

	public static class Time
	{
		// As in Unity, the scale outlives a scene load.
		public static float timeScale = 1;

		public static float deltaTime { get { return Player.step * timeScale; } }
	}

	public static class Input
	{
		public static bool GetKey (KeyCode key)
		{
			return Player.keys.Contains (key);
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		// Carried out when the frame ends.
		public static void LoadLevel (int index)
		{
			Player.pending = index;
		}

		// No browser here: the address is printed.
		public static void OpenURL (string url)
		{
			Console.WriteLine ("open " + url);
		}
	}

	public static class GUI
	{
		public static GUISkin skin;

		// What the last frame drew, with rects and the names of the textures and styles.
		public static List<string> drawn = new List<string> ();

		public static void DrawTexture (Rect position, Texture image)
		{
			drawn.Add ("texture " + image.name + " " + position);
		}

		// True for the first button of the pass that holds the frame's click.
		public static bool Button (Rect position, string text, GUIStyle style)
		{
			drawn.Add ("button " + style.name + " " + position);
			if (Player.click is not (float x, float y) || x < position.x || y < position.y || x >= position.x + position.width || y >= position.y + position.height)
				return false;
			Player.click = null;
			return true;
		}
	}

	// Not Unity's API: what Unity's player does around the scripts, for a host to drive.
	public static class Player
	{
		// The builder of each scene by build index, as the build settings list the scenes.
		public static Dictionary<int, Action> scenes = new Dictionary<int, Action> ();
		// The objects of the loaded scene.
		public static List<GameObject> objects = new List<GameObject> ();
		// The keys held down and the point clicked, from the top left, during the next frame.
		public static HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		public static (float x, float y)? click;
		// Seconds of game time a frame, at a timeScale of 1.
		public const float step = 0.02f;
		internal static int pending = -1;

		public static void Frame ()
		{
			GUI.drawn.Clear ();
			List<MonoBehaviour> scripts = objects.SelectMany (o => o.scripts).ToList ();
			foreach (MonoBehaviour script in scripts.Where (s => !s.started)) {
				script.started = true;
				Call (script, "Start");
			}
			foreach (MonoBehaviour script in scripts)
				Call (script, "Update");
			foreach (MonoBehaviour script in scripts)
				Call (script, "OnGUI");
			if (pending >= 0) {
				int index = pending;
				pending = -1;
				Load (index);
			}
		}

		// Drops every object of the scene and makes the scene of that build index.
		public static void Load (int index)
		{
			objects.Clear ();
			Application.loadedLevel = index;
			scenes [index] ();
		}

		internal static bool Call (MonoBehaviour script, string methodName, object value = null)
		{
			MethodInfo method = script.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return false;
			object[] args = method.GetParameters ().Length == 0 ? null : new [] { value };
			method.Invoke (script, BindingFlags.DoNotWrapExceptions, null, args, null);
			return true;
		}
	}
}

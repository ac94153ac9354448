// Stand-in for the Unity engine, which can't run here and is not rebuilt: only the members that
// the game's scripts and the scene runner use.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;
	}
	public class GameObject : Object {
		public string tag;
		public Transform transform;
		public bool activeSelf = true;
		List<Component> components = new List<Component>();
		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
		}
		/// <summary>
		/// Only sets the flag, unlike Unity, which also deactivates the children and calls
		/// OnDisable.
		/// </summary>
		public void SetActive(bool value) {
			activeSelf = value;
		}
		/// <summary>
		/// Awake is not called here, unlike Unity, which calls it on the new component.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}
	}
	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}
	public class Transform : Component {
		public Transform parent;
	}
	public class Behaviour : Component {
		public bool enabled = true;
	}
	public class MonoBehaviour : Behaviour {
		public void StartCoroutine(IEnumerator routine) {
			Time.Run(routine);
		}
		public static void print(object message) {
			System.Console.WriteLine(message);
		}
	}
	public class Collider : Component {
		/// <summary>
		/// Looks only at this object and its direct parent, unlike Unity, which searches the whole
		/// hierarchy above.
		/// </summary>
		public Rigidbody attachedRigidbody { get { return GetComponent<Rigidbody>() ?? transform.parent?.GetComponent<Rigidbody>(); } }
	}
	public class Collision {
		public GameObject gameObject;
	}
	public class Rigidbody : Component {
		public bool isKinematic;
	}
	public class Renderer : Component {
		public Material material = new Material();
	}
	public class Material {
		public Vector2 mainTextureOffset;
	}
	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}
	public class Texture2D : Object {
	}
	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}
	public static class Time {
		// decimal, so that frames of 0.02 s add up exactly
		static decimal now;
		public static float time { get { return (float)now; } }
		public static float timeScale = 1;
		// each routine that waits, with the time at which it goes on
		internal static List<(decimal at, IEnumerator routine)> waiting = new List<(decimal, IEnumerator)>();
		internal static void Run(IEnumerator routine) {
			if(routine.MoveNext())
				waiting.Add((now + (decimal)((routine.Current as WaitForSeconds)?.seconds ?? 0), routine));
		}
		// A frame of the runner: time moves on, fixedUpdate runs, then the routines that are due go on.
		public static void Frame(float seconds, System.Action fixedUpdate) {
			now += (decimal)seconds * (decimal)timeScale;
			fixedUpdate();
			foreach(var due in waiting.Where(w => w.at <= now).ToList()) {
				waiting.Remove(due);
				Run(due.routine);
			}
		}
	}
	public static class Application {
		public static int loadedLevel;
		// the level last asked for: no scene is swapped
		public static string levelAsked;
		public static void LoadLevel(int index) {
			levelAsked = index.ToString();
		}
		public static void LoadLevel(string name) {
			levelAsked = name;
		}
	}
	public static class PlayerPrefs {
		const string file = "playerprefs.txt";
		static Dictionary<string, int> Read() {
			return File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
		}
		public static int GetInt(string key, int defaultValue = 0) {
			return Read().GetValueOrDefault(key, defaultValue);
		}
		/// <summary>
		/// Writes the file at once, unlike Unity, which keeps values in memory until Save or quit.
		/// </summary>
		public static void SetInt(string key, int value) {
			var prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}
}
namespace UnityEngine.UI {
	public class Image : Behaviour {
	}
	public class Text : Behaviour {
	}
	public class RawImage : Behaviour {
		public Texture2D texture;
	}
	public class Button : Behaviour {
		public Image image = new Image();
	}
}

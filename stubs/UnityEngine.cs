// Plain stand-in for the Unity engine (not rebuilt): only what the scripts and the example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;

namespace UnityEngine {
	public record struct Vector3(float x);
	public record struct Color(float r, float g, float b, float a) { public static Color green => new(0, 1, 0, 1); }
	public static class Mathf { public static int Clamp(int v, int min, int max) => Math.Clamp(v, min, max); }
	public static class Debug { public static void Log(object m) => Console.WriteLine(m); }
	public static class Time { public static float timeSinceLevelLoad; }
	public record WaitForSeconds(float seconds);
	public class Transform {
		public Transform parent;
		public Vector3 position, localPosition;
	}
	public static class PlayerPrefs {
		/// <summary>
		/// Values live only in this dictionary for the running process, unlike Unity, which keeps
		/// PlayerPrefs on disk between runs.
		/// </summary>
		static Dictionary<string, int> kept = new();
		public static void SetInt(string key, int v) => kept[key] = v;
		public static int GetInt(string key) => kept.GetValueOrDefault(key);
	}
	// A load records the level and, as in Unity, ends the old scene.
	public static class Application {
		public static int loadedLevel;
		public static string loadedLevelName;
		public static void LoadLevel(int level) { loadedLevel = level; GameObject.Load(); }
		public static void LoadLevel(string name) { loadedLevelName = name; GameObject.Load(); }
	}
	public class GameObject {
		internal static List<MonoBehaviour> all = new();
		static List<(float at, Action run)> due = new();
		static float now;
		public Transform transform { get; } = new();
		public bool activeSelf = true;
		public void SetActive(bool on) => activeSelf = on;
		public T AddComponent<T>() where T : MonoBehaviour, new() {
			T c = new() { gameObject = this };
			all.Add(c);
			c.Call("Awake");
			return c;
		}
		internal static void Later(float s, Action run) => due.Add((now + s, run));
		internal static void Load() { Time.timeSinceLevelLoad = 0; all.Clear(); due.Clear(); }
		// One frame of the player loop.
		public static void Frame(float s) {
			now += s;
			Time.timeSinceLevelLoad += s;
			foreach (MonoBehaviour c in all.ToList())
				if (c.gameObject.activeSelf) {
					if (!c.started) { c.started = true; c.Call("Start"); }
					c.Call("Update");
				}
			while (due.Count > 0) {
				var d = due.MinBy(d => d.at);
				if (d.at > now + 1e-4f) break;
				due.Remove(d);
				d.run();
			}
		}
	}
	public class MonoBehaviour {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		internal bool started;
		internal object Call(string m) => GetType().GetMethod(m, Instance | Public | NonPublic)?.Invoke(this, null);
		bool Holds(Transform t) => t != null && (t == transform || Holds(t.parent));
		public T[] GetComponentsInChildren<T>() where T : MonoBehaviour => GameObject.all.OfType<T>().Where(c => Holds(c.transform)).ToArray();
		public void StartCoroutine(string m) => Step((IEnumerator)Call(m));
		/// <summary>
		/// Every yield must be a WaitForSeconds here or the cast throws, unlike Unity, which also
		/// accepts null and other yield values.
		/// </summary>
		void Step(IEnumerator e) { if (e.MoveNext()) GameObject.Later(((WaitForSeconds)e.Current).seconds, () => Step(e)); }
		public void Invoke(string m, float s) => GameObject.Later(s, () => Call(m));
		public void InvokeRepeating(string m, float s, float rate) => GameObject.Later(s, () => { Call(m); InvokeRepeating(m, rate, rate); });
	}
	/// <summary>
	/// Plays nothing in this stub, unlike Unity, which starts the clip.
	/// </summary>
	public class AudioSource : MonoBehaviour { public void Play() { } }
}

namespace UnityEngine.UI {
	public class Text : MonoBehaviour { public string text; }
	public class Image : MonoBehaviour { public Color color; }
}

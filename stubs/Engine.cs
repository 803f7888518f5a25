// Stand-in for the Unity engine (not Unity): rendering, sound, input, time, saved settings and level
// loading as plain values, and the host's side that runs the frames. Nothing is drawn or played.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Texture : Object { }
	public class AudioClip : Object { }

	public class Material : Object {
		public Color color;
		public Texture mainTexture;
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool mute;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class Animation : Behaviour {
		readonly HashSet<string> playing = new HashSet<string>();
		public void Play(string animation) { playing.Add(animation); }
		public void Stop(string name) { playing.Remove(name); }
		public bool IsPlaying(string name) { return playing.Contains(name); }
	}

	public enum KeyCode { Mouse0 = 323 }

	/// <summary>The mouse button and pointer, as the host sets them.</summary>
	public static class Input {
		public static Vector3 mousePosition { get { return Host.pointer; } }
		/// <summary>
		/// GetKey, GetKeyDown and GetKeyUp all ignore the key they are given, so every key reads as
		/// the host's one button, where Unity reports only the key asked for.
		/// </summary>
		public static bool GetKey(KeyCode key) { return Host.held; }
		public static bool GetKeyDown(KeyCode key) { return Host.held && !Host.heldBefore; }
		public static bool GetKeyUp(KeyCode key) { return !Host.held && Host.heldBefore; }
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	/// <summary>Kept in memory only.</summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, object> saved = new Dictionary<string, object>();
		public static int GetInt(string key, int defaultValue = 0) { return saved.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0) { return saved.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
		public static void SetInt(string key, int value) { saved[key] = value; }
		public static void SetFloat(string key, float value) { saved[key] = value; }
		public static void Save() { }
		public static void DeleteAll() { saved.Clear(); }
	}

	/// <summary>There are no scene files: loading empties the scene and records the level, and the
	/// host builds the new level's objects.</summary>
	public static class Application {
		public static int loadedLevel { get; private set; }
		public static string loadedLevelName { get; private set; }
		public static void LoadLevel(string name) { loadedLevelName = name; Host.Unload(); }
		public static void LoadLevel(int index) { loadedLevel = index; Host.Unload(); }
	}

	public static class Screen {
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Debug {
		/// <summary>
		/// The message goes to standard output here, where Unity sends it to its Console window and
		/// log file.
		/// </summary>
		public static void Log(object message) { Console.WriteLine(message); }
	}

	/// <summary>The host's side, this stand-in's own: the pointer and button as the device gives them,
	/// and one frame of the engine's loop at a time.</summary>
	public static class Host {
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<(MonoBehaviour target, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static bool heldBefore;
		static GameObject pressed;
		public static Vector3 pointer;
		public static bool held;

		/// <summary>Awake, Start, due Invokes, the pointer's OnMouseDown/OnMouseUp, then Update.</summary>
		public static void Frame(float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Scripts().Where(b => !b.awoken)) {
				if (Live(b)) { b.awoken = true; Call(b, "Awake", null); }
			}
			foreach (MonoBehaviour b in Scripts().Where(b => !b.started)) {
				if (Live(b) && b.enabled) { b.started = true; Call(b, "Start", null); }
			}
			foreach (var i in invokes.Where(i => i.time <= Time.time).OrderBy(i => i.time).ToList()) {
				if (Live(i.target) && invokes.Remove(i)) { Call(i.target, i.method, null); }
			}
			if (Input.GetKeyDown(KeyCode.Mouse0) && Camera.main) {
				pressed = Physics.Raycast(Camera.main.ScreenPointToRay(pointer), out RaycastHit hit) ? hit.collider.gameObject : null;
				if (pressed) { pressed.SendMessage("OnMouseDown", null); }
			}
			if (Input.GetKeyUp(KeyCode.Mouse0) && pressed) {
				pressed.SendMessage("OnMouseUp", null);
				pressed = null;
			}
			foreach (MonoBehaviour b in Scripts()) {
				if (Live(b) && b.started && b.enabled) { Call(b, "Update", null); }
			}
			heldBefore = held;
		}

		static List<MonoBehaviour> Scripts() { return scene.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList(); }
		static bool Live(MonoBehaviour b) { return b && b.gameObject && b.gameObject.activeSelf; }

		internal static void Call(MonoBehaviour b, string method, object value) {
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) { m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null); }
		}

		internal static void Unload() {
			scene.ForEach(o => o.destroyed = true);
			scene.Clear();
			invokes.Clear();
			pressed = null;
		}
	}
}

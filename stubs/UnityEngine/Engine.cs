// Stand-in for the Unity engine (not Unity's code): the frame loop, time, scenes, saved
// preferences, input and logging. Engine holds the hooks a host needs (run a frame, press a key,
// set touches); Unity itself has no such class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Call { public MonoBehaviour target; public string method; public float due, rate; }
		internal class Routine { public MonoBehaviour owner; public IEnumerator body; public float resume; public int frame; }

		internal static readonly List<Call> invokes = new List<Call> ();
		internal static readonly List<Routine> routines = new List<Routine> ();
		internal static readonly List<(Object obj, float due)> destroys = new List<(Object, float)> ();
		internal static readonly List<GameObject> fresh = new List<GameObject> ();
		internal static bool loading;
		static string [] scenes = new string [0];
		static string pending;
		static int frameCount;

		/// <summary>Clears every object and timer, and names the scenes that can be loaded.</summary>
		public static void Reset (params string [] sceneNames)
		{
			foreach (var go in GameObject.all.ToArray ()) Object.DestroyImmediate (go);
			invokes.Clear ();
			routines.Clear ();
			destroys.Clear ();
			scenes = sceneNames;
			pending = null;
			Time.time = 0;
			Time.timeScale = 1;
			Input.touches = new Touch [0];
			SceneManager.Reset ();
			Application.Reset ();
		}

		internal static void Load (string name)
		{
			pending = scenes.FirstOrDefault (s => string.Equals (s, name, StringComparison.OrdinalIgnoreCase));
			if (pending == null) Debug.Log ("Scene '" + name + "' couldn't be loaded: it is not one of the scenes of this game");
		}

		public static void PressKey (KeyCode key)
		{
			Input.down = key;
			Frame ();
			Input.down = KeyCode.None;
		}

		public static void SetTouches (params Touch [] touches) { Input.touches = touches; }

		public static IEnumerable<GameObject> Objects { get { return GameObject.all; } }
		public static IEnumerable<Component> Components (GameObject go) { return go.components; }
		public static IEnumerable<KeyValuePair<string, object>> SavedPrefs { get { return PlayerPrefs.All; } }

		/// <summary>Runs one frame: Start, Update, LateUpdate, due Invokes and coroutines, due
		/// Destroys, a pending scene load, then the saving of changed preferences.</summary>
		public static void Frame (float seconds = 0.02f)
		{
			frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			StartPass ();
			var live = Live ().Where (b => b.started).ToList ();
			foreach (var b in live) if (Runs (b)) b.Send ("Update");
			foreach (var b in live) if (Runs (b)) b.Send ("LateUpdate");
			foreach (var call in invokes.Where (c => c.due <= Time.time).ToList ()) {
				if (!invokes.Contains (call)) continue;
				if (call.rate < 0 || !call.target) invokes.Remove (call);
				else call.due += call.rate;
				if (call.target) call.target.Send (call.method);
			}
			// Coroutines resume here after LateUpdate and the invokes; Unity resumes a yield null
			// or WaitForSeconds after Update and before LateUpdate.
			foreach (var r in routines.Where (r => r.frame < frameCount && r.resume <= Time.time).ToList ()) {
				routines.Remove (r);
				if (r.owner) Step (r);
			}
			foreach (var d in destroys.Where (d => d.due <= Time.time).ToList ()) {
				destroys.Remove (d);
				Object.DestroyImmediate (d.obj);
			}
			if (pending != null) LoadNow ();
			PlayerPrefs.Save ();
		}

		static bool Runs (Behaviour b) { return b && b.enabled && b.gameObject.activeInHierarchy; }

		static IEnumerable<Behaviour> Live () { return GameObject.all.Where (g => g.activeInHierarchy).SelectMany (g => g.components).OfType<Behaviour> ().Where (b => b.enabled).ToList (); }

		static void StartPass ()
		{
			foreach (var b in Live ().Where (b => !b.started)) {
				if (!Runs (b)) continue;
				b.started = true;
				b.Send ("Start");
			}
		}

		// Every object not kept by DontDestroyOnLoad goes; the host builds the new scene's objects
		// on sceneLoaded, and they wake once all are in place, as a loaded scene's do.
		static void LoadNow ()
		{
			string name = pending;
			pending = null;
			foreach (var go in GameObject.all.Where (g => g.transform.parent == null && !g.kept).ToList ()) Object.DestroyImmediate (go);
			Application.loadedLevelName = name;
			loading = true;
			fresh.Clear ();
			SceneManager.Raise (name);
			loading = false;
			foreach (var go in fresh.ToList ()) if (go.activeInHierarchy) go.Wake ();
			StartPass ();
		}

		internal static void Step (Routine r)
		{
			if (!r.body.MoveNext ()) return;
			r.frame = frameCount;
			r.resume = Time.time + ((r.body.Current as WaitForSeconds)?.seconds ?? 0);
			routines.Add (r);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static event Action quitting;
		public static void LoadLevel (string name) { Engine.Load (name); }
		public static void OpenURL (string url) { Debug.Log ("OpenURL: " + url); }
		/// <summary>
		/// Only raises quitting here and the process goes on; Unity's Quit closes the player.
		/// </summary>
		public static void Quit () { quitting?.Invoke (); }
		internal static void Reset () { quitting = null; loadedLevelName = null; }
	}

	/// <summary>Saved preferences, kept in a file outside the repository (PLAYERPREFS_FILE, or the
	/// user's local application data); ints and floats are kept apart, as in Unity.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> store;
		static bool changed;

		static Dictionary<string, object> Data {
			get {
				if (store != null) return store;
				store = new Dictionary<string, object> ();
				if (File.Exists (FilePath))
					foreach (var line in File.ReadAllLines (FilePath).Select (l => l.Split ('\t')).Where (l => l.Length == 3))
						store [line [0]] = line [1] == "f" ? (object)float.Parse (line [2], CultureInfo.InvariantCulture) : int.Parse (line [2]);
				return store;
			}
		}

		static string FilePath { get { return Environment.GetEnvironmentVariable ("PLAYERPREFS_FILE") ?? Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), "UnityStandIn", "PlayerPrefs.txt"); } }

		// Written once a frame, when something changed.
		internal static void Save ()
		{
			if (!changed) return;
			changed = false;
			Directory.CreateDirectory (Path.GetDirectoryName (Path.GetFullPath (FilePath)));
			File.WriteAllLines (FilePath, Data.Select (p => p.Key + "\t" + (p.Value is float ? "f" : "i") + "\t" + Convert.ToString (p.Value, CultureInfo.InvariantCulture)));
		}

		public static int GetInt (string key, int defaultValue = 0) { return Data.TryGetValue (key, out var v) && v is int i ? i : defaultValue; }
		public static float GetFloat (string key, float defaultValue) { return Data.TryGetValue (key, out var v) && v is float f ? f : defaultValue; }
		public static void SetInt (string key, int value) { Data [key] = value; changed = true; }
		public static void DeleteAll () { Data.Clear (); changed = true; }
		internal static IEnumerable<KeyValuePair<string, object>> All { get { return Data.OrderBy (p => p.Key); } }
	}

	public enum KeyCode { None, Escape }

	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static KeyCode down;
		public static Touch [] touches { get; internal set; } = new Touch [0];
		public static int touchCount { get { return touches.Length; } }
		/// <summary>
		/// Always zero here; Unity reads the device's accelerometer.
		/// </summary>
		public static Vector3 acceleration { get { return Vector3.zero; } }
		/// <summary>
		/// Only one key can be down in a frame here, the one PressKey set; Unity reports every key
		/// pressed in that frame.
		/// </summary>
		public static bool GetKeyDown (KeyCode key) { return key == down; }
		public static Touch GetTouch (int index) { return touches [index]; }
		// No mouse here, so every axis reads 0.
		public static float GetAxis (string axisName) { return 0; }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1920 by 1080 here; Unity reports the real screen or window size.
		/// </summary>
		public static int width { get { return 1920; } }
		public static int height { get { return 1080; } }
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene { public string name; }

	public enum LoadSceneMode { Single }

	public static class SceneManager
	{
		public static event Action<Scene, LoadSceneMode> sceneLoaded;
		public static void LoadScene (string sceneName) { Engine.Load (sceneName); }
		internal static void Raise (string name) { sceneLoaded?.Invoke (new Scene { name = name }, LoadSceneMode.Single); }
		internal static void Reset () { sceneLoaded = null; }
	}
}

using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Starts the game as the host does, on saved preferences of the tests' own, and reads
/// what a player would see.</summary>
static class Play
{
	static Play ()
	{
		Environment.SetEnvironmentVariable ("PLAYERPREFS_FILE", Path.Combine (Path.GetTempPath (), "game-tests", "PlayerPrefs.txt"));
	}

	/// <summary>The host at the first scene, with no ad ready, the store unpaid and only these
	/// preferences saved.</summary>
	public static Host Start (params (string key, int value) [] prefs)
	{
		PlayerPrefs.DeleteAll ();
		foreach (var pref in prefs) PlayerPrefs.SetInt (pref.key, pref.value);
		Advertisement.ready = false;
		AppStore.paid = false;
		Game_Paly_Bg_Script.Instance = false;
		return new Host ();
	}

	/// <summary>The game level as the host builds it, after the menu, run for one frame.</summary>
	public static Host Level (params (string key, int value) [] prefs)
	{
		var host = Start (prefs);
		SceneManager.LoadScene ("RCC Game_Level");
		Engine.Frame ();
		Engine.Frame ();
		return host;
	}

	public static void Do (this Host host, params string [] commands)
	{
		foreach (var command in commands) host.Run (command);
	}

	/// <summary>What the commands print.</summary>
	public static string Said (this Host host, params string [] commands)
	{
		var before = Console.Out;
		var output = new StringWriter ();
		Console.SetOut (output);
		try {
			host.Do (commands);
		} finally {
			Console.SetOut (before);
		}
		return output.ToString ();
	}

	/// <summary>The object of that name, the active one first; a child when a parent is named.</summary>
	public static GameObject Obj (string name, string parent = null)
	{
		return Engine.Objects.Where (g => g.name == name && (parent == null || g.transform.parent?.gameObject.name == parent))
			.OrderBy (g => !g.activeInHierarchy).First ();
	}

	public static bool Shown (string name, string parent = null) { return Obj (name, parent).activeInHierarchy; }

	public static string Text (string name) { return Obj (name).GetComponent<Text> ().text; }

	public static int Pref (string key) { return PlayerPrefs.GetInt (key); }

	/// <summary>The active object's script of that type.</summary>
	public static T Get<T> () where T : Component
	{
		return Engine.Objects.Where (g => g.activeInHierarchy).Select (g => g.GetComponent<T> ()).First (c => c != null);
	}
}

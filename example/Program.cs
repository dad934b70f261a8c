// The host: stands in for the Unity player, which is not here. It loads the scenes, builds their
// objects as the editor would have placed them (no scene files exist), runs the frames and passes
// on a player's input, read as commands, one a line, from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Drives the game's scripts from standard input: the constructor resets Engine, hooks Build to
/// sceneLoaded and loads the main menu, and Main hands each line to Run until input ends or quit is
/// set. Run turns a command into Engine calls: a reflected method call for a click, paired trigger
/// or collision messages, a key press, frames of waiting, or a twelve-frame touch gesture. Build
/// lays out the loaded scene's objects by name and type while Engine is still loading, then Wire
/// fills every serialized field still empty, so Awake and Start see wired objects. All of it shares
/// Engine's one object list, which lookups walk in creation order.
/// </summary>
public class Host
{
	// As many objects as the scripts index, for the arrays that the host does not build itself.
	static readonly Dictionary<string, int> counts = new Dictionary<string, int> {
		{ "Level_Lock_img", 10 }, { "Racing_Level_Lock_img", 5 }, { "Bus_Prices_Button", 5 }, { "Info_Panels", 6 },
		{ "Passenger", 3 }, { "Doctors", 2 }, { "Camera_is", 1 }, { "S_Light", 3 }, { "Particle_Sys", 5 } };
	// Each level's stops, tagged by the name up to its dash.
	static readonly string [] stops = { "L1_stop1", "L1_stop2", "L1_stop2-2", "Petrol-pump", "Accident_Stop", "Accident_Stop-2", "Accident_Stop-3", "Accident_Stop-4", "Hospitel_Stop" };
	/// <summary>
	/// GameLevel gives each of these its own active object named after the type, with a Collider;
	/// Timer, say, lives on an object called Timer.
	/// </summary>
	static readonly Type [] levelScripts = { typeof (Timer), typeof (Panel_Handler), typeof (Horn_sound), typeof (Setting_Contorl), typeof (Slider_Fun),
		typeof (new_Game_Paly_Bg_Script), typeof (fade_out), typeof (Red_Light_On), typeof (signel_Light), typeof (Camera_Active), typeof (Camera_Behavior),
		typeof (Deactive), typeof (Destor_Imgae), typeof (Stop_Active), typeof (Arrow_Move), typeof (Stop_Script), typeof (Stop_Script2), typeof (Signel_distance) };
	public bool quit;

	public Host ()
	{
		// Names the four scenes Engine.Load accepts, compared without case; it also drops every
		// sceneLoaded handler, so Build must be hooked after it.
		Engine.Reset ("RCC_Game_Main_menu", "RCC_Game_Level_selection", "RCC_BUS_Selection", "RCC Game_Level");
		SceneManager.sceneLoaded += (scene, mode) => Build (scene.name);
		Application.quitting += () => quit = true;
		// Only marks the scene pending; the Frame below loads it at its end, so Build, Awake and
		// Start have run before the first command.
		SceneManager.LoadScene ("RCC_Game_Main_menu");
		Engine.Frame ();
	}

	public static void Main ()
	{
		var host = new Host ();
		for (string line; !host.quit && (line = Console.ReadLine ()) != null;) host.Run (line);
	}

	public void Run (string line)
	{
		var a = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		// Parses with the invariant culture, so 1.5 reads alike in any locale; a missing word
		// throws IndexOutOfRangeException, reported below.
		Func<int, float> number = i => float.Parse (a [i], CultureInfo.InvariantCulture);
		try {
			switch (a.FirstOrDefault ()) {
			case null: break;
			case "click": Click (a [1]); break;
			// Each frame lasts 0.02 seconds, so wait 1 runs 50 frames and wait 0.1 runs 5; zero or
			// a negative time runs none.
			case "wait": for (int i = 0; i < Math.Round (number (1) / 0.02f); i++) Engine.Frame (); break;
			case "key": Engine.PressKey (Enum.Parse<KeyCode> (a [1])); break;
			case "enter": Contact ("OnTriggerEnter", a [1], a [2], 1); break;
			case "stay": Contact ("OnTriggerStay", a [1], a [2], (int)number (3)); break;
			case "exit": Contact ("OnTriggerExit", a [1], a [2], 1); break;
			case "hit": Contact ("OnCollisionEnter", a [1], a [2], 1); break;
			case "drag": Gesture (new [] { new Vector2 (number (1), number (2)) }, new [] { new Vector2 (number (3), number (4)) }); break;
			// Two fingers at the screen's centre height, 600 apart, each move out by half the
			// amount: pinch 200 ends them at 560 and 1360, 800 apart; a negative amount pinches
			// in.
			case "pinch": Gesture (new [] { new Vector2 (660, 540), new Vector2 (1260, 540) }, new [] { new Vector2 (660 - number (1) / 2, 540), new Vector2 (1260 + number (1) / 2, 540) }); break;
			case "show": Show (); break;
			case "quit": quit = true; break;
			default: Console.WriteLine ("Unknown command: " + line); break;
			}
		} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException) {
			Console.WriteLine ("Cannot read \"" + line + "\": " + e.Message);
		}
	}

	// A tap on a button: the public method of that name on the first active script that has it.
	void Click (string method)
	{
		// Walks active objects in creation order and their components in adding order; the method
		// must be public, parameterless and declared by the script's own type, so inherited ones
		// such as Invoke never match.
		var script = Engine.Objects.Where (g => g.activeInHierarchy).SelectMany (Engine.Components).OfType<MonoBehaviour> ()
			.FirstOrDefault (s => s.GetType ().GetMethod (method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null) != null);
		if (script == null) {
			Console.WriteLine ("No active script has a button " + method);
			return;
		}
		// SendMessage reaches every component of that object, so another script beside it with the
		// same method runs as well.
		script.gameObject.SendMessage (method, null);
		Engine.Frame ();
	}

	// Both sides' scripts get the other's collider, one physics step a frame.
	void Contact (string message, string a, string b, int steps)
	{
		GameObject first = Named (a), second = Named (b);
		if (!first || !second) Console.WriteLine ("No active object named " + (first ? b : a));
		// Stops early once either side is inactive, so a script that hides an object on entering
		// cuts a stay short.
		for (int i = 0; i < steps && first && second && first.activeInHierarchy && second.activeInHierarchy; i++) {
			Send (first, message, second);
			Send (second, message, first);
			Engine.Frame ();
		}
	}

	static void Send (GameObject to, string message, GameObject other)
	{
		// A side with no Collider is given one, which stays on it, so the message never carries
		// null.
		var collider = other.GetComponent<Collider> () ?? other.AddComponent<Collider> ();
		to.SendMessage (message, message == "OnCollisionEnter" ? new Collision { collider = collider } : (object)collider);
	}

	static GameObject Named (string name)
	{
		// The buses all carry the Player tag but start hidden, and FindGameObjectWithTag sees
		// active objects only, so Player means whichever bus the game has shown.
		return name == "Player" ? GameObject.FindGameObjectWithTag ("Player") : GameObject.Find (name);
	}

	// Fingers moving in ten frames from their first points to their last, then lifted.
	static void Gesture (Vector2 [] from, Vector2 [] to)
	{
		for (int step = 0; step <= 11; step++) {
			// Step 0 is Began at the first points, steps 1 to 10 are Moved, each a tenth further
			// with a delta of a tenth, and step 11 is Ended at the last points with zero delta;
			// drag 0 0 100 0 puts step 3 at x 30 with delta 10.
			float share = Math.Min (step, 10) / 10f, moved = step == 0 || step > 10 ? 0 : 0.1f;
			Engine.SetTouches (from.Select ((f, k) => new Touch {
				position = new Vector2 (f.x + (to [k].x - f.x) * share, f.y + (to [k].y - f.y) * share),
				deltaPosition = new Vector2 ((to [k].x - f.x) * moved, (to [k].y - f.y) * moved),
				phase = step == 0 ? TouchPhase.Began : step > 10 ? TouchPhase.Ended : TouchPhase.Moved }).ToArray ());
			Engine.Frame ();
		}
		Engine.SetTouches ();
	}

	static void Show ()
	{
		var active = Engine.Objects.Where (g => g.activeInHierarchy).ToList ();
		Console.WriteLine ("Scene: " + Application.loadedLevelName);
		Console.WriteLine ("Active: " + string.Join (", ", active.Select (g => g.name)));
		foreach (var text in active.SelectMany (Engine.Components).OfType<Text> ()) Console.WriteLine ("Text " + text.gameObject.name + ": " + text.text);
		Console.WriteLine ("Saved: " + string.Join (", ", Engine.SavedPrefs.Select (p => p.Key + "=" + p.Value)));
	}

	// The scenes' objects, laid out as the scripts look them up; the fields left empty are filled by Wire.
	static void Build (string scene)
	{
		// Runs inside Engine's scene load, so nothing built here is woken until Build returns;
		// Awake and Start therefore see the fields Wire fills.
		if (scene == "RCC_Game_Main_menu") {
			Add ("main_menu_Script", null, typeof (main_menu_Script));
			Add ("Menu_sound", null, typeof (AudioSource), typeof (Game_Paly_Bg_Script)).tag = "Menu_sound";
			Add ("PurchaseHandler", null, typeof (PurchaseHandler));
		} else if (scene == "RCC_Game_Level_selection") {
			Add ("level_Selection", null, typeof (level_Selection));
		} else if (scene == "RCC_BUS_Selection") {
			var garage = Add ("Selectio_BUs", null, typeof (Selectio_BUs)).GetComponent<Selectio_BUs> ();
			garage.Buses = Range (6, i => Add ("Buses_" + i, null));
			Add ("Garage_Camera", null, typeof (New_Touch_Rotaing)).GetComponent<New_Touch_Rotaing> ().target = garage.Buses [0].transform;
		} else
			GameLevel ();
		Wire ();
	}

	static void GameLevel ()
	{
		var game = Add ("Gmae_Palye", null, typeof (Gmae_Palye)).GetComponent<Gmae_Palye> ();
		game.Bus_ = Range (6, i => Hide (Add ("Bus_" + i, null, typeof (Rigidbody), typeof (Collider), typeof (RCCCarControllerV2), typeof (Fule_Bar), typeof (Fine_On_hit_Other), typeof (Ambulance_Stop_Hit)), "Player"));
		game.camera_ = Range (6, i => Hide (Add ("camera_" + i, null, typeof (touchCamera))));
		for (int i = 0; i < 6; i++) game.camera_ [i].GetComponent<touchCamera> ().target = game.Bus_ [i].transform;
		(game.L_8_Pos = Hide (Add ("L_8_Pos", null))).transform.position = new Vector3 (0, 0, 800);
		// Eleven level slots, of which only 1 to 10 get stops, as children inactive until their
		// level is shown; a stop is tagged up to its dash, so L1_stop2-2 is tagged L1_stop2 and
		// Petrol-pump Petrol.
		game.Levels_ = Range (11, i => Hide (Add ("Levels_" + i, null)));
		for (int i = 1; i <= 10; i++)
			foreach (var stop in stops) Add (stop, game.Levels_ [i], typeof (Collider), typeof (bl_MiniMapItem)).tag = stop.Split ('-') [0];
		game.Racing_Levels_ = Range (6, i => Hide (Add ("Racing_Levels_" + i, null)));
		for (int i = 1; i <= 5; i++) {
			Add ("Finish", game.Racing_Levels_ [i], typeof (Collider), typeof (Racing_Completion));
			var rival = Add ("Rival", game.Racing_Levels_ [i], typeof (Collider), typeof (hoMove), typeof (Racing_Spped), typeof (racing_Script), typeof (ho_to_Move_Handler));
			Add ("Wheel", rival, typeof (Tyre_Roatation));
		}

		var traffic = Add ("Traffic_handler", null, typeof (Traffic_handler)).GetComponent<Traffic_handler> ();
		traffic.Parent_Traffic = Add ("Parent_Traffic", null);
		// Each of the six groups has a Waypoints parent with two points 100 apart along z, handed
		// to the AI car, plus an object tagged Other_Car.
		traffic.Level_5_traffic = Range (6, i => {
			var group = Add ("Level_5_traffic_" + i, traffic.Parent_Traffic);
			var points = Add ("Waypoints", group);
			Add ("Point_0", points).transform.position = new Vector3 (0, 0, -50);
			Add ("Point_1", points).transform.position = new Vector3 (0, 0, 50);
			Add ("AI_Car", group, typeof (Collider), typeof (Animation), typeof (AI_Cars)).GetComponent<AI_Cars> ().ms_wayPointManager = points.transform;
			Add ("Other_Car", group, typeof (Collider)).tag = "Other_Car";
			return group;
		});

		var signal = Add ("Trafic_Signel_New", null, typeof (Trafic_Signel_New)).GetComponent<Trafic_Signel_New> ();
		var lamps = Range (4, i => Add (new [] { "Current", "Oppsit_Signel", "Left_Signel", "Right_Signel" } [i], signal.gameObject, typeof (Collider), typeof (trafic_3_Signle)).GetComponent<trafic_3_Signle> ());
		(signal.Current, signal.Oppsit_Signel, signal.Left_Signel, signal.Right_Signel) = (lamps [0], lamps [1], lamps [2], lamps [3]);

		Add ("Main_Camera", null, typeof (Camera_Envirorment)).GetComponent<Camera_Envirorment> ().Directional_light = Add ("Directional_light", null, typeof (Light));
		Add ("Image_Behavior", null).tag = "Image_Behavior";
		foreach (var script in levelScripts) Add (script.Name, null, typeof (Collider), script);
	}

	// Every field a scene would fill and that is still empty: an object named after the field (a
	// hidden one for a GameObject, as panels and overlays start), an array as many as the scripts
	// index, and for a script the one on this object or above it, else the scene's.
	static void Wire ()
	{
		// Both lists are snapshots, since Make adds objects and components during the loop; a
		// script that Make creates is therefore not wired itself in this pass.
		foreach (var script in Engine.Objects.ToList ().SelectMany (Engine.Components).OfType<MonoBehaviour> ().ToList ())
			foreach (var field in script.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
				var type = field.FieldType.IsArray ? field.FieldType.GetElementType () : field.FieldType;
				// Skips fields whose element type is no Unity object, fields already set, and
				// non-public fields without SerializeField.
				if (!typeof (UnityEngine.Object).IsAssignableFrom (type) || field.GetValue (script) != null || !field.IsPublic && !field.IsDefined (typeof (SerializeField))) continue;
				if (!field.FieldType.IsArray) {
					field.SetValue (script, Make (type, field.Name, script.gameObject));
					continue;
				}
				var items = Array.CreateInstance (type, counts [field.Name]);
				// Elements are named after the field with an index: Passenger gives Passenger_0,
				// Passenger_1 and Passenger_2.
				for (int i = 0; i < items.Length; i++) items.SetValue (Make (type, field.Name + "_" + i, script.gameObject), i);
				field.SetValue (script, items);
			}
	}

	static object Make (Type type, string name, GameObject owner)
	{
		if (type == typeof (GameObject)) return Hide (Add (name, owner));
		if (typeof (MonoBehaviour).IsAssignableFrom (type)) {
			// A script is looked up on the owner and its parents, then on any object, inactive
			// ones included, in creation order; only when none exists is a child object made for
			// it.
			return owner.GetComponentInParent (type) ?? Engine.Objects.Select (g => g.GetComponent (type)).FirstOrDefault (c => c != null) ?? Add (name, owner, type).GetComponent (type);
		}
		// Other components get a child object of their own; a Transform needs none added, as every
		// GameObject already has one.
		if (typeof (Component).IsAssignableFrom (type)) return Add (name, owner, type == typeof (Transform) ? new Type [0] : new [] { type }).GetComponent (type);
		var made = (UnityEngine.Object)Activator.CreateInstance (type);
		made.name = name;
		return made;
	}

	static GameObject Add (string name, GameObject parent, params Type [] scripts)
	{
		var go = new GameObject (name);
		if (parent) go.transform.parent = parent.transform;
		foreach (var script in scripts) go.AddComponent (script);
		return go;
	}

	static GameObject Hide (GameObject go, string tag = "Untagged")
	{
		go.SetActive (false);
		go.tag = tag;
		return go;
	}

	static T [] Range<T> (int count, Func<int, T> make) { return Enumerable.Range (0, count).Select (make).ToArray (); }
}

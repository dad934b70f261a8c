// Stand-in for the Unity engine (not Unity's code): objects, components and their messages, kept
// as Unity keeps them so that the game's scripts run here. No rendering and no physics engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo ("tests")]

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// A destroyed object tests false and equal to null, as in Unity.
		public static implicit operator bool (Object o) { return !ReferenceEquals (o, null) && !o.destroyed; }
		public static bool operator == (Object a, Object b) { return !a || !b ? !a && !b : ReferenceEquals (a, b); }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return o is Object other && this == other; }
		public override int GetHashCode () { return base.GetHashCode (); }

		public static void Destroy (Object obj, float t = 0) { Engine.destroys.Add ((obj, Time.time + t)); }

		/// <summary>
		/// A component destroyed here is only marked: it stays in its object's list, where
		/// GetComponent still finds it, while Unity removes it.
		/// </summary>
		public static void DestroyImmediate (Object obj)
		{
			if (!obj) return;
			obj.destroyed = true;
			if (obj is GameObject g) {
				GameObject.all.Remove (g);
				g.transform.parent = null;
				foreach (var child in g.transform.children.ToArray ()) DestroyImmediate (child.gameObject);
				foreach (var comp in g.components) comp.destroyed = true;
			}
		}

		public static void DontDestroyOnLoad (Object obj) { ((obj as Component)?.gameObject ?? (GameObject)obj).kept = true; }
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject> ();
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add (transform);
			all.Add (this);
			if (Engine.loading) Engine.fresh.Add (this);
		}

		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>
		/// Deactivating sends no OnDisable here, and destroying no OnDestroy; Unity sends both.
		/// </summary>
		public void SetActive (bool value)
		{
			bool was = activeInHierarchy;
			activeSelf = value;
			if (!was && activeInHierarchy && !Engine.loading) Wake (this);
		}

		// Awake once, when first active, then OnEnable on each activation, down the hierarchy.
		static void Wake (GameObject go)
		{
			go.Wake ();
			foreach (var child in go.transform.children.ToArray ())
				if (child.gameObject.activeSelf) Wake (child.gameObject);
		}

		internal void Wake () { foreach (var c in components.ToArray ()) c.Wake (); }

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }
		public T GetComponentInParent<T> () { return (T)(object)GetComponentInParent (typeof (T)); }

		public Component GetComponentInParent (Type type)
		{
			for (var t = transform; t != null; t = t.parent)
				if (t.gameObject.GetComponent (type) is Component found) return found;
			return null;
		}

		public Component GetComponent (Type type) { return components.FirstOrDefault (type.IsInstanceOfType); }
		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }

		public Component AddComponent (Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes (typeof (RequireComponent), true))
				if (GetComponent (need.type) == null) AddComponent (need.type);
			var c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			if (activeInHierarchy && !Engine.loading) c.Wake ();
			return c;
		}

		public void SendMessage (string methodName, object value)
		{
			// A message no component takes is dropped silently here; Unity's SendMessage logs an
			// error by default.
			foreach (var c in components.ToArray ()) c.Send (methodName, value);
		}

		public static GameObject Find (string name) { return all.FirstOrDefault (g => g.name == name && g.activeInHierarchy); }
		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag) { return FindGameObjectsWithTag (tag).FirstOrDefault (); }
		public static GameObject[] FindGameObjectsWithTag (string tag) { return all.Where (g => g.tag == tag && g.activeInHierarchy).ToArray (); }
	}

	public class Component : Object
	{
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		internal bool awoken, started;
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }

		public T GetComponentInParent<T> () { return gameObject.GetComponentInParent<T> (); }

		internal void Wake ()
		{
			if (!awoken) {
				awoken = true;
				Send ("Awake");
			}
			if (this is Behaviour b && b.enabled) Send ("OnEnable");
		}

		// Calls a message such as Update or OnTriggerEnter when the script has it, as Unity does;
		// an exception in a script is printed and the frame goes on.
		internal void Send (string method, object arg = null)
		{
			var key = (GetType (), method);
			if (!methods.TryGetValue (key, out var m))
				methods [key] = m = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null || destroyed) return;
			try {
				m.Invoke (this, m.GetParameters ().Length == 0 ? null : new [] { arg });
			} catch (TargetInvocationException e) {
				Console.WriteLine ("Exception in " + GetType ().Name + "." + method + ": " + e.InnerException);
			}
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field here, so enabling or disabling sends neither OnEnable nor OnDisable;
		/// Unity's enabled property sends them.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke (string methodName, float time) { InvokeRepeating (methodName, time, -1); }
		public void InvokeRepeating (string methodName, float time, float repeatRate) { Engine.invokes.Add (new Engine.Call { target = this, method = methodName, due = Time.time + time, rate = repeatRate }); }
		public void CancelInvoke (string methodName) { Engine.invokes.RemoveAll (c => c.target == this && c.method == methodName); }
		/// <summary>
		/// Starts even on an inactive object and keeps running after deactivation, where Unity
		/// refuses to start it and stops it.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) { Engine.Step (new Engine.Routine { owner = this, body = routine }); }
		public static void print (object message) { Debug.Log (message); }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion rotation = new Quaternion (0, 0, 0, 1);

		public Transform parent {
			get { return parentTransform; }
			set {
				var keep = position;
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
				position = keep;
			}
		}

		public Vector3 position {
			// Adds the parent's position only, ignoring its rotation and scale, which Unity
			// applies.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children [index]; }
		public void Rotate (float xAngle, float yAngle, float zAngle) { rotation = rotation * Quaternion.Euler (xAngle, yAngle, zAngle); }
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	[AttributeUsage (AttributeTargets.Field)]
	public class Header : Attribute { public Header (string header) { } }

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent (Type requiredComponent) { type = requiredComponent; }
	}
}

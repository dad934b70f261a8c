// Stand-in for the Unity engine (not Unity's code): the components the scripts use, holding their
// state only. Nothing is drawn, heard or simulated; a NavMeshAgent, with no navigation mesh,
// drives the straight line to its destination.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class Material : Object { }

	public class AudioClip : Object { }

	public static class RenderSettings
	{
		public static Material skybox;
		public static float ambientIntensity = 1;
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class Animation : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class Animator : Behaviour
	{
		internal readonly Dictionary<string, int> integers = new Dictionary<string, int> ();
		public void SetInteger (string name, int value) { integers [name] = value; }
	}

	public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

	public class Rigidbody : Component
	{
		public RigidbodyConstraints constraints;
		public bool freezeRotation;
	}

	public class Collider : Component { }

	public class Collision
	{
		public Collider collider;
	}

	public struct RaycastHit { }

	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		public bool autoRepath = true;
		public int avoidancePriority = 50;
		public Vector3 pathEndPosition { get; private set; }
		public bool hasPath { get; private set; }

		public bool SetDestination (Vector3 target)
		{
			pathEndPosition = target;
			hasPath = true;
			// Always true here, with the path in place at once; Unity may leave the path pending,
			// and hasPath false, while it is computed.
			return true;
		}

		void Update ()
		{
			Vector3 gap = pathEndPosition - transform.position;
			float step = speed * Time.deltaTime;
			if (hasPath) transform.position = gap.magnitude <= step ? pathEndPosition : transform.position + gap / gap.magnitude * step;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public float fillAmount = 1;
		public Color color = new Color (1, 1, 1, 1);
	}

	public class Button : Behaviour { }
}

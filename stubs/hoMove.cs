// Stand-in for the waypoint path mover: moves its transform forward at speed while not waiting.
using UnityEngine;

public class hoMove : MonoBehaviour
{
	public float speed;
	public bool waiting;

	public void ChangeSpeed (float value) { speed = value; }
	public void Pause () { waiting = true; }
	public void Resume () { waiting = false; }

	void Update ()
	{
		if (!waiting) transform.position += transform.rotation * new Vector3 (0, 0, speed * Time.deltaTime);
	}
}

using UnityEngine;

public class Tyre_Roatation : MonoBehaviour {
	public hoMove Object_Hoo_move;
	public float Speed_change;
	// Use this for initialization
	void Start () {
	
	}
	public void Rotate()
	{
		Speed_change = Object_Hoo_move.speed;
	}
	public void Stop_Rotate()
	{
		Speed_change = 0;
	}
	// Update is called once per frame
	void Update () {
		// Needs a hoMove on the parent; speed is re-read every frame, overriding Rotate and
		// Stop_Rotate.
		if (gameObject.transform.parent.GetComponent<hoMove>().waiting)
		{
			Speed_change = 0;
		}else
		{
			Speed_change = Object_Hoo_move.speed;
			// Degrees per frame, so spin depends on frame rate.
			transform.Rotate(Speed_change, 0, 0);
		}
	}
}

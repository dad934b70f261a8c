/*
 * Sets the speed of a referenced hoMove object: to Speed_change (then pausing and resuming it), to
 * zero, or to a fixed 40.
 */
using UnityEngine;

public class ho_to_Move_Handler : MonoBehaviour {
	public hoMove Object_Hoo_move;
	public float Speed_change;
	private RaycastHit hitCAr;
	public bool Signel_stop;
	void Start () {
		Signel_stop = false;
	}
	void Increse_speed()
    {
        Object_Hoo_move.ChangeSpeed(Speed_change);
        Object_Hoo_move.Pause();
        Object_Hoo_move.Resume();
	}
	void Stop_speed()
	{
		Object_Hoo_move.ChangeSpeed(0);
	}
	void HigIncrese_speed()
	{
		Object_Hoo_move.ChangeSpeed(40);
	}
	void Update () {
	}
}

/*
 * Starts a repeating tick 2 s in that raises speed_Inc by one and passes it to
 * ho_mov_obj.ChangeSpeed. Once the value passes a per-level cap, it drops back to 30 without being
 * sent on that tick, so the speed keeps cycling. Speed_Cahnge1 to 4 send fixed speeds of 30, 40,
 * 50 and 45, and Increase_Me sets the speed flag.
 */
using UnityEngine;
public class Racing_Spped : MonoBehaviour
{
	public hoMove ho_mov_obj;
	public float speed_Inc;
	public bool speed;
	// Use this for initialization
	void Start ()
	{
		// Level 1 ticks every 2 s, level 4 every 3 s, and levels 2, 3 and 5 every 4 s. Any other
		// level starts no tick, so this class never changes the speed.
		if (PlayerPrefs.GetInt ("Rac_Level_is") == 1) {
			speed_Inc = 10;
			InvokeRepeating("Invok_speed",2,2);
		}
		if (PlayerPrefs.GetInt ("Rac_Level_is") == 2) {
			InvokeRepeating ("Invok_speed", 2, 4);
			speed_Inc = 10;
		}
		if (PlayerPrefs.GetInt ("Rac_Level_is") == 3) {
			InvokeRepeating ("Invok_speed", 2, 4);
			speed_Inc = 10;
		}
		if (PlayerPrefs.GetInt ("Rac_Level_is") == 4) {
			InvokeRepeating ("Invok_speed", 2, 3);
			speed_Inc = 10;
		}
		if (PlayerPrefs.GetInt ("Rac_Level_is") == 5) {
			InvokeRepeating ("Invok_speed", 2, 4);
			speed_Inc = 10;
		}
		speed = false;

	}
	void Speed_Cahnge1 ()
	{
		ho_mov_obj.ChangeSpeed (30);
	}

	void Speed_Cahnge2 ()
	{
		ho_mov_obj.ChangeSpeed (40);
	}

	void Speed_Cahnge3 ()
	{
		ho_mov_obj.ChangeSpeed (50);
	}

	void Speed_Cahnge4 ()
	{
		ho_mov_obj.ChangeSpeed (45);
	}

	void Increase_Me ()
	{
		speed = true;
	
	}

	void Invok_speed ()
	{
		// On level 1, the values 11 to 35 are sent one per tick. The tick that reaches 36 sends
		// nothing and resets to 30, so from then on 31 to 35 repeat. The cap is 40 on level 2 and
		// 45 on levels 3 to 5.
		speed_Inc = speed_Inc + 1;
		if (PlayerPrefs.GetInt ("Rac_Level_is") == 1) {
			if (speed_Inc <= 35) {
				ho_mov_obj.ChangeSpeed (speed_Inc);
			} else {
				speed_Inc = 30;
			}
		}
		if (PlayerPrefs.GetInt ("Rac_Level_is") == 2) {
			if (speed_Inc <= 40) {
				ho_mov_obj.ChangeSpeed (speed_Inc);
			} else {
				speed_Inc = 30;
			}
		}
		if (PlayerPrefs.GetInt ("Rac_Level_is") == 3) {
			if (speed_Inc <= 45) {
				ho_mov_obj.ChangeSpeed (speed_Inc);
			} else {
				speed_Inc = 30;
			}
		}
		if (PlayerPrefs.GetInt ("Rac_Level_is") == 4) {
			if (speed_Inc <= 45) {
				ho_mov_obj.ChangeSpeed (speed_Inc);
			} else {
				speed_Inc = 30;
			}
		}
		if (PlayerPrefs.GetInt ("Rac_Level_is") == 5) {
			if (speed_Inc <= 45) {
				ho_mov_obj.ChangeSpeed (speed_Inc);
			} else {
				speed_Inc = 30;
			}
		}

	}
	// Update is called once per frame
	void Update ()
	{
	
	}
}

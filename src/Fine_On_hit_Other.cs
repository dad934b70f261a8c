/*
 * Runs the bus's stop, fuel and crash events from physics callbacks and keeps the level's score in
 * PlayerPrefs keys such as Cash, Mistake, Pessagners, Extra_POINT and Stop_Late. OnTriggerStay
 * acts once a trigger contact has lasted long enough for Counter to reach 200. It then freezes the
 * player's Rigidbody, starts a fade and schedules follow-up methods with Invoke. A pickup stop
 * sets pick_drop, which a later drop stop needs. Each stop lowers Number_Of_Stop, and reaching
 * zero leads to Complete, while Calculation_Time scores the time since the last stop.
 */
using UnityEngine;
using UnityEngine.UI;
public class Fine_On_hit_Other : MonoBehaviour {

	public Panel_Handler panel_handler_Obj;

	[SerializeField]
	private GameObject Player_Is;
	public GameObject[] Passenger;
	[SerializeField]
	private int Counter;
	public bool Sit_Now;
	public bool pick_drop;

	public GameObject Pesg_For_Bus_1;
	public GameObject Pesg_For_Bus_2;
	public GameObject Pesg_For_Bus_3;

	public static Fine_On_hit_Other Fine_On_hit_Other_Obj;

	public GameObject Droping;
	public GameObject Picking;
	public GameObject Pick_DropImg;
	public GameObject Petrol;

	/// <summary>
	/// Static count of hits on Other_Car objects; it picks which of the three emoji objects is
	/// shown.
	/// </summary>
	public static int Emoji_number;

	public GameObject Emoji_number1;
	public GameObject Emoji_number2;
	public GameObject Emoji_number3;
	public GameObject Fifty_Minus;

	public Text Number_of_Pessg;
	[SerializeField]
	private int no_of_Pessg;

	void Start () {

		Emoji_number = 0;
	  Fine_On_hit_Other_Obj = this;


		Counter = 0;
		Sit_Now = false;
		pick_drop = false;

	}

	void Pessenger_False()
	{
		for (int i = 0; i < Passenger.Length; i++) 
		{
			Passenger[i].SetActive (false);
		}
	}

	void OnCollisionEnter(Collision col)
	{
		if (col.collider.tag == "Other_Car") 
		{
			// A fourth or later hit leaves the emoji unchanged but is still counted as a Mistake
			// below.
			Emoji_number++;

			if (Emoji_number == 1) 
			{
				Emoji_number1.SetActive (true);
				Emoji_number2.SetActive (false);
				Emoji_number3.SetActive (false);
			}

			if (Emoji_number == 2) 
			{
				Emoji_number1.SetActive (false);
				Emoji_number2.SetActive (true);
				Emoji_number3.SetActive (false);
			}

			if (Emoji_number == 3) 
			{
				Emoji_number2.SetActive (false);
				Emoji_number1.SetActive (false);
				Emoji_number3.SetActive (true);
			}

			PlayerPrefs.SetInt ("Mistake", PlayerPrefs.GetInt ("Mistake") + 1);
		}
	}

	void OnTriggerExit()
	{
		Counter = 0;
	}

	void sitnow_False()
	{
		
		Sit_Now = false;
	}
	void OnTriggerStay(Collider col)
	{
		// Checks run only on the call where Counter equals exactly 200, since Counter is raised
		// after them on every call; if nothing matches then, Counter keeps climbing and no check
		// runs until a trigger exit or UnFreez puts it back to 0.
		if (Counter == 200)
		{

			if (col.tag == "Petrol") 
			{
				Player_Is = GameObject.FindGameObjectWithTag ("Player");
				Counter = 0; 
				Fule_Bar.Fule_Bar_obj.Input_2 = 1;
				// The freeze is undone by UnFreez, scheduled with no delay, while the fade starts
				// at once and the fuel object is removed after one second; the stop costs 100
				// Cash.
				Player_Is.GetComponentInParent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeAll;
				Invoke ("Invoke_fade_out", 0f);
				Invoke ("UnFreez", 0f);
				Destroy (col.gameObject, 1f);
				Petrol.SetActive (true);

				PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") - 100);
			}





			if(col.tag == "L1_stop1")
			{
				print ("Pesg_active");
				// Scores the time since the previous stop before the next line overwrites that
				// stop's time.
				Calculation_Time ();
				PlayerPrefs.SetInt ("Start_ing_time_IS", (int)Timer.time_obj.Current_Time);
				Counter = 0;
				PlayerPrefs.SetInt ("Number_Of_Stop", PlayerPrefs.GetInt ("Number_Of_Stop") - 1);

				Emoji_number1.SetActive (true);
				Emoji_number2.SetActive (false);
				Emoji_number3.SetActive (false);
				Emoji_number = 1;
				Player_Is = GameObject.FindGameObjectWithTag ("Player");

				Player_Is.GetComponentInParent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
				// UnFreez is scheduled twice, now and after one second; Player_Is must be found
				// first because UnFreez uses it.
				Invoke ("UnFreez", 0f);

				// pick_drop opens the L1_stop2 branch below and is set false only in Start, so
				// later drop stops keep working.
				Sit_Now = true; 
				pick_drop = true;
				Destroy (col.gameObject, 1f);
				Picking.SetActive (true);
				Invoke ("Invoke_fade_out",.5f);
				// After 1.5 s the passenger display is set to 3.
				Invoke ("pessg_pick", 1.5f);
				Invoke ("UnFreez", 1f);
			}
			if(pick_drop && col.tag == "L1_stop2")
			{

				Sit_Now = true;
				if (pick_drop == true) 
				{
					Calculation_Time ();
					PlayerPrefs.SetInt ("Start_ing_time_IS", (int)Timer.time_obj.Current_Time);

					// Each pass adds 1 to Pessagners and 10 to Cash, so a drop stop gives 3 and 30
					// in total; Passenger must hold at least three entries.
					for (int i = 0; i < 3; i++) 
					{
						Passenger [i].SetActive (true);
						PlayerPrefs.SetInt ("Pessagners", PlayerPrefs.GetInt ("Pessagners") + 1);
						PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") + 10);
					}
				}
				Counter = 0;
				PlayerPrefs.SetInt ("Number_Of_Stop", PlayerPrefs.GetInt ("Number_Of_Stop") - 1);
				Invoke ("Invoke_fade_out",.5f);
				// The count was lowered just above, so this is true on the level's last stop: the
				// display clears at 1.5 s and Complete runs at 3 s.
				if (PlayerPrefs.GetInt ("Number_Of_Stop") == 0) 
				{

					Invoke ("Zero_pesg", 1.5f);
					Droping.SetActive (true);
					Invoke ("Complete", 3f);

					// Hides the Pesg_For_Bus object for the chosen Bus value; only the values 0, 1
					// and 5 have one.
					if (PlayerPrefs.GetInt("Bus") == 0) 
					{
						Pesg_For_Bus_1.SetActive (false);
					}

					if (PlayerPrefs.GetInt("Bus") == 1) 
					{
						Pesg_For_Bus_2.SetActive (false);
					}

					if (PlayerPrefs.GetInt("Bus") == 5) 
					{
						Pesg_For_Bus_3.SetActive (false);
					}
				}
				else
				{
					Pick_DropImg.SetActive (true);
					// A middle stop: the display becomes no_of_Pessg plus 3 minus 2, so 3 turns
					// into 4.
					Invoke ("pessg_pick_and_drop", 1.5f);
				}

				Player_Is = GameObject.FindGameObjectWithTag ("Player");

				Player_Is.GetComponentInParent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
				Invoke ("UnFreez", 0f);

				Destroy (col.gameObject, 1f);
			}



		}
		// Raised on every stay call, after the checks.
		Counter++;
	}


	// Update is called once per frame
	void Update () {
		// Zero shows a blank space instead of the digit.
		if (no_of_Pessg == 0) 
		{
			Number_of_Pessg.text = " ";
		}
		else
		{
			Number_of_Pessg.text = "" + no_of_Pessg;
		}
			
	}
	void Zero_pesg()
	{
		no_of_Pessg = 0;
	}
	void pessg_pick()
	{
		 no_of_Pessg = 3;
	}
	void pessg_pick_and_drop()
	{
		no_of_Pessg = no_of_Pessg + 3;
		no_of_Pessg = no_of_Pessg - 2;
	}

	/// <summary>
	/// Converts the time between stops into Cash and Extra_POINT against a 30-unit allowance. The
	/// start comes from Start_ing_time_IS; it comes from Time_Is_this when that key is 0, and from
	/// the current time when it is negative.
	/// </summary>
	void Calculation_Time()
	{
		int start_time;
		if (PlayerPrefs.GetInt ("Start_ing_time_IS") == 0) 
		{
			start_time = PlayerPrefs.GetInt ("Time_Is_this");
		} 
		else if (PlayerPrefs.GetInt ("Start_ing_time_IS") < 0) 
		{
			start_time = (int)Timer.time_obj.Current_Time;
		} 
		else 
		{
			start_time = PlayerPrefs.GetInt ("Start_ing_time_IS");
		}
		int current_time = (int)Timer.time_obj.Current_Time;

		if (start_time >= 0) 
		{
			// Start minus current reading: with start 120 and current 100 it is 20, under 30, so
			// 10 is added to both Extra_POINT and Cash. A value of 45 would take 15 from both and
			// add a Stop_Late, and exactly 30 changes nothing.
			int time_taken = start_time - current_time;
			if (time_taken < 30) 
			{
				int time_saved = 30 - time_taken;
				for (int i = 0; i < time_saved; i++) 
				{
					PlayerPrefs.SetInt ("Extra_POINT", PlayerPrefs.GetInt ("Extra_POINT") + 1);
					PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") + 1);
				}
			}
			if (time_taken > 30)
			{
				int time_over = time_taken - 30;
				for(int i=0 ; i<time_over ; i++)
				{
					PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") - 1);
					PlayerPrefs.SetInt ("Extra_POINT", PlayerPrefs.GetInt ("Extra_POINT") - 1);
				}
				// Extra_POINT is floored at 0 only in this branch; Cash may go below 0.
				if (PlayerPrefs.GetInt ("Extra_POINT") <= 0)
				{
					PlayerPrefs.SetInt ("Extra_POINT", 0);
				}
				PlayerPrefs.SetInt ("Stop_Late", PlayerPrefs.GetInt ("Stop_Late") + 1);
			}
		} 
		else 
		{
			// A negative start charges one Cash for each integer from 0 below Current_Time and
			// counts a late stop.
			for (int i = 0; i < Timer.time_obj.Current_Time; i++) 
			{
				PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") - 1);
			}
			PlayerPrefs.SetInt ("Stop_Late", PlayerPrefs.GetInt ("Stop_Late") + 1);
		}


	}

	/// <summary>
	/// Releases every Rigidbody constraint on the player's parent body and restarts the dwell
	/// count; Player_Is must already be set.
	/// </summary>
	void UnFreez()
	{
		Counter = 0;
		Player_Is.GetComponentInParent<Rigidbody> ().constraints = RigidbodyConstraints.None;
	}

	/// <summary>
	/// Runs 3 s after Invoke_fade_out: hides the pickup, drop and fuel popups, fades back in and
	/// clears Sit_Now.
	/// </summary>
	void Invoke_fade_In()
	{
		
		
		Counter = 0;
		Picking.SetActive (false);
		Droping.SetActive (false);
		Picking.SetActive (false);
		Pick_DropImg.SetActive (false);
		Petrol.SetActive (false);
		fade_out.fade_out_Instance.FadeIn ();

		sitnow_False ();
	}


	void Invoke_fade_out()
	{
		fade_out.fade_out_Instance.FadeOut ();
		Invoke ("Invoke_fade_In", 3f);
	}
		

	/// <summary>
	/// Clears the level counters; Complete schedules it 3 s later.
	/// </summary>
	void Mistake_Late_mintue()
	{
		PlayerPrefs.SetInt ("Mistake", 0);
		PlayerPrefs.SetInt ("Pessagners", 0);
		PlayerPrefs.SetInt ("Extra_POINT", 0);
		PlayerPrefs.SetInt ("Stop_Late", 0);
		PlayerPrefs.SetInt ("Mistake", 0);
	}
	/// <summary>
	/// For Level_is 1 to 10, raises num_Of_Level_Comp to the level if it is lower, never lowering
	/// it, and adds 500 Cash; other levels get neither. panel_handler_Obj.Comp_fun is called at
	/// once, before the counters are cleared 3 s later.
	/// </summary>
	void Complete()
	{
		
		Picking.SetActive (false);
		Droping.SetActive (false);
		Picking.SetActive (false);
		Pick_DropImg.SetActive (false);
		if (PlayerPrefs.GetInt ("Level_is") == 1) 
		{
			if (PlayerPrefs.GetInt ("num_Of_Level_Comp") < 1) {
				PlayerPrefs.SetInt ("num_Of_Level_Comp",1);
			} 
			PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") + 500);
		}
		if (PlayerPrefs.GetInt ("Level_is") == 2) 
		{
			if (PlayerPrefs.GetInt ("num_Of_Level_Comp") < 2) {
				PlayerPrefs.SetInt ("num_Of_Level_Comp",2); 
			}
			PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") + 500);
		}
		if (PlayerPrefs.GetInt ("Level_is") == 3) 
		{
			if (PlayerPrefs.GetInt ("num_Of_Level_Comp") < 3) {
				PlayerPrefs.SetInt ("num_Of_Level_Comp",3); 
			}

			PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") + 500);
		}
		if (PlayerPrefs.GetInt ("Level_is") == 4) 
		{
			if (PlayerPrefs.GetInt ("num_Of_Level_Comp") < 4) {
				PlayerPrefs.SetInt ("num_Of_Level_Comp",4); 
			}

			PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") + 500);
		}
		if (PlayerPrefs.GetInt ("Level_is") == 5) 
		{
			if (PlayerPrefs.GetInt ("num_Of_Level_Comp") < 5) {
				PlayerPrefs.SetInt ("num_Of_Level_Comp",5); 
			}

			PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") + 500);
		}
		if (PlayerPrefs.GetInt ("Level_is") == 6) 
		{
			if (PlayerPrefs.GetInt ("num_Of_Level_Comp") < 6) {
				PlayerPrefs.SetInt ("num_Of_Level_Comp",6); 
			}

			PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") + 500);
		}
		if (PlayerPrefs.GetInt ("Level_is") == 7) 
		{
			if (PlayerPrefs.GetInt ("num_Of_Level_Comp") < 7) {
				PlayerPrefs.SetInt ("num_Of_Level_Comp",7); 
			}

			PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") + 500);
		}
		if (PlayerPrefs.GetInt ("Level_is") == 8) 
		{
			if (PlayerPrefs.GetInt ("num_Of_Level_Comp") < 8) {
				PlayerPrefs.SetInt ("num_Of_Level_Comp",8); 
			}
			PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") + 500);
		}
		if (PlayerPrefs.GetInt ("Level_is") == 9) 
		{
			if (PlayerPrefs.GetInt ("num_Of_Level_Comp") < 9) {
				PlayerPrefs.SetInt ("num_Of_Level_Comp",9); 
			}

			PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") + 500);
		}
		if (PlayerPrefs.GetInt ("Level_is") == 10) 
		{
			if (PlayerPrefs.GetInt ("num_Of_Level_Comp") < 10) {
				PlayerPrefs.SetInt ("num_Of_Level_Comp",10); 
			}
			PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") + 500);
		}
		Invoke ("Mistake_Late_mintue", 3f);

		panel_handler_Obj.Comp_fun ();
	}
}

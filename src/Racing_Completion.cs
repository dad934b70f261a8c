/*
 * Hides itself on start and comes back after a delay that depends on the race level: 80, 90 or 100
 * s for levels 3 to 5, and 45 s otherwise. While it is active, a collider tagged Player entering
 * its trigger reports completion and pays out. Any other collider reports a failed race.
 * Complete_Race adds 500 cash and raises the saved count of completed race levels to the current
 * level, but never lowers it.
 */
using UnityEngine;

public class Racing_Completion : MonoBehaviour
{
	public	Panel_Handler panel_handler_Obj;
	
	
	// Use this for initialization
	void Start ()
	{
		// Inactive objects get no trigger events, so the finish cannot fire until the delayed
		// finish call reactivates it.
		gameObject.SetActive (false);
		if (PlayerPrefs.GetInt ("Rac_Level_is") == 3) {
			Invoke ("finish", 80f);
		}
		else if (PlayerPrefs.GetInt ("Rac_Level_is") == 4) {
			Invoke ("finish", 90f);
		}
		else if (PlayerPrefs.GetInt ("Rac_Level_is") == 5) {
			Invoke ("finish", 100f);
		} else {
			Invoke ("finish", 45f);
		}
	}
	void finish ()
	{
		gameObject.SetActive (true);
	
	}

	void OnTriggerEnter (Collider col)
	{
		if (col.tag == "Player") {
			panel_handler_Obj.Racc_Comp_fun ();
			Complete_Race ();   
		
		} else {
			panel_handler_Obj.Rac_FAil_Fun ();
		}
	}
	void Complete_Race ()
	{
		PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") + 500);
		// Each check only raises the count. Finishing level 1 after level 3 leaves it at 3. Level
		// 5 has no branch, so it still pays 500 but records nothing.
		if (PlayerPrefs.GetInt ("Rac_Level_is") == 1 && PlayerPrefs.GetInt ("Racing_num_Of_Level_Comp") < 1) {
			PlayerPrefs.SetInt ("Racing_num_Of_Level_Comp", 1);
		}
		if (PlayerPrefs.GetInt ("Rac_Level_is") == 2 && PlayerPrefs.GetInt ("Racing_num_Of_Level_Comp") < 2) {
			PlayerPrefs.SetInt ("Racing_num_Of_Level_Comp", 2);
		}
		if (PlayerPrefs.GetInt ("Rac_Level_is") == 3 && PlayerPrefs.GetInt ("Racing_num_Of_Level_Comp") < 3) {
			PlayerPrefs.SetInt ("Racing_num_Of_Level_Comp", 3);
		}

		if (PlayerPrefs.GetInt ("Rac_Level_is") == 4 && PlayerPrefs.GetInt ("Racing_num_Of_Level_Comp") < 4) {
			PlayerPrefs.SetInt ("Racing_num_Of_Level_Comp", 4);
		}
	}
	// Update is called once per frame
	void Update ()
	{
	
	}
}

/*
 * Picks a starting Input_2 value and bar fill from the "Free_mode", "Level_is" and "Rac_Level_is"
 * PlayerPrefs keys, then publishes itself as Fule_Bar_obj. Each frame, once Input_2 reaches zero
 * outside free mode and with no race level set, it freezes this object's Rigidbody and calls
 * Panel_Handler's FAil_Fun half a second later.
 */
using UnityEngine;
using UnityEngine.UI;
public class Fule_Bar : MonoBehaviour {
	public Image F_Bar_Image;
	public float Input_2;
	public static Fule_Bar Fule_Bar_obj;
	void Start(){
		if(PlayerPrefs.GetInt("Free_mode" ) == 1){		//for Free Mode
			F_Bar_Image.fillAmount = 1f;
			Input_2 = 1f;
		}

		// Levels given 0.1 leave the bar fill at its scene value; the race-level checks below run
		// afterwards and set 1 for race levels 1 to 5.
		if(PlayerPrefs.GetInt("Level_is") == 1){		//For Super Speed
			Input_2 = 0.1f;
		}
		if(PlayerPrefs.GetInt("Level_is") == 2){		//For Rain
			F_Bar_Image.fillAmount = 1f;
			Input_2 = 1f;
		}
		if(PlayerPrefs.GetInt("Level_is") == 3){		//For Sand Storm
			Input_2 = 0.1f;
		}
		if(PlayerPrefs.GetInt("Level_is") == 4){		//For Fog
			F_Bar_Image.fillAmount = 1f;
			Input_2 = 1f;
		}
		if(PlayerPrefs.GetInt("Level_is") == 5){		//For Snow
			Input_2 = 0.1f;
		}
		if(PlayerPrefs.GetInt("Level_is") == 6){		//Skyway
			F_Bar_Image.fillAmount = 1f;
			Input_2 = 1f;
		}
		if(PlayerPrefs.GetInt("Level_is") == 7){		//Ruind Skyway

			F_Bar_Image.fillAmount = 1f;
			Input_2 = 1f;
		}
		if(PlayerPrefs.GetInt("Level_is") == 8){		//Flyover

			F_Bar_Image.fillAmount = 1f;
			Input_2 = 1f;
		}
		if(PlayerPrefs.GetInt("Level_is") == 9){
			
			Input_2 = 0.1f;
		}
		if(PlayerPrefs.GetInt("Level_is") == 10){
			
			Input_2 = 0.1f;
		}
	




		//  For Race Mode PlayerPrefs Keys------------------------
		if(PlayerPrefs.GetInt("Rac_Level_is") == 1){		//For Rain
			F_Bar_Image.fillAmount = 1f;
			Input_2 = 1f;
		}
		if(PlayerPrefs.GetInt("Rac_Level_is") == 2){		//For Desert
			F_Bar_Image.fillAmount = 1f;
			Input_2 = 1f;
		}
		if(PlayerPrefs.GetInt("Rac_Level_is") == 3){		//For Sand Storm
			F_Bar_Image.fillAmount = 1f;
			Input_2 = 1f;
		}
		if(PlayerPrefs.GetInt("Rac_Level_is") == 4){		//For Fog
			F_Bar_Image.fillAmount = 1f;
			Input_2 = 1f;
		}
		if(PlayerPrefs.GetInt("Rac_Level_is") == 5){		//For Snow
			F_Bar_Image.fillAmount = 1f;
			Input_2 = 1f;
		}
		// Assigned only at the end of Start, so Fule_Bar_obj is null for any caller before then.
		Fule_Bar_obj = this;	
	}
	
	void Fail_Level () {
		Panel_Handler.Panel_Handler_obj.FAil_Fun ();
	}
	
	void Update () {	
		if(Input_2 <= 0){
			if(PlayerPrefs.GetInt("Free_mode") != 1 ){
				// A missing Rac_Level_is key reads as 0 and keeps the fail path; any race level
				// from 1 up skips it.
				if( PlayerPrefs.GetInt("Rac_Level_is") < 1 ){
					// Needs a Rigidbody on this same object.
					gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
					Invoke("Fail_Level",0.5f);
				}
			}			
		}
	}
}

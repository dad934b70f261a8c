/*
 * Runs a pickup and drop-off loop at tagged stops. OnTriggerStay counts stay callbacks, and when
 * Counter reaches 200 inside a stop, that stop is handled; leaving any trigger resets the count.
 * Sit_Now decides which stop tags react. Each handled stop briefly freezes the player's parent
 * Rigidbody, removes the stop's minimap item and schedules fades through Invoke. Hospital stops
 * also schedule complete, which uses PlayerPrefs and pick to award cash, raise the completed-level
 * record and show the completion panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Ambulance_Stop_Hit : MonoBehaviour {

	public int Counter;
	[SerializeField]
	GameObject Player_Is;
	public GameObject Clone_is_1,Clone_is_2,Clone_is_3,Clone_is_4;
	public bool Sit_Now ,pick_drop;
	/// <summary>
	/// Counts calls to complete in levels 6 to 10 and decides when those levels finish.
	/// </summary>
	[SerializeField]
	int pick;
	/// <summary>
	/// Assigned in Start, so it points at whichever instance started last.
	/// </summary>
	public static  Ambulance_Stop_Hit Ambulance_Stop_Hit_obj;
	bool First_time;
	public GameObject Camera_fornt,Drop_off,next_point;
	public GameObject[] Doctors;

	void Start () {
		next_point.SetActive(false);
		Ambulance_Stop_Hit_obj =this;
		Camera_fornt .SetActive(false);
		Drop_off .SetActive(false);
		Counter=0;
		// Level 3 starts with Sit_Now true, so Hospitel_Stop and L1_stop2 respond first, not
		// Accident_Stop.
		if(PlayerPrefs.GetInt("Level_is")==3){
			Sit_Now =true;
		}
		else{
			Sit_Now =false;
		}
		pick=0;
		First_time =true;
	}
	void Drop_off_fun(){
		Drop_off .SetActive(false);
	}
	void Drop_off_true(){

		Drop_off .SetActive(true);
		Invoke ("Drop_off_fun", 3f);

	}

	/// <summary>
	/// Resetting here restarts the 200-callback wait whenever the vehicle leaves a trigger.
	/// </summary>
	void OnTriggerExit(){
		Counter =0;

	}
	void Invoke_fade_out(){
		fade_out.fade_out_Instance.FadeOut();
		Invoke("Invoke_fade_In", 3f);
	}
	/// <summary>
	/// Stops call Invoke_fade_out after 0.5 s, so this fade in and the hiding of the camera and
	/// doctors come about 3.5 s after arrival.
	/// </summary>
	void Invoke_fade_In(){
		Counter =0;
		fade_out.fade_out_Instance.FadeIn();
		Camera_fornt.SetActive(false);
		Doctors[0].SetActive(false);
		Doctors[1].SetActive(false);
	}
	void UnFreez(){
		Counter=0;
		Player_Is.GetComponentInParent<Rigidbody>().constraints=RigidbodyConstraints.None;
	}
	/// <summary>
	/// Counter rises once per stay callback for any trigger, and only the exact value 200 runs the
	/// checks; branches that reset it leave it at 1 after the final increment.
	/// </summary>
	void OnTriggerStay(Collider col ){
		if (Counter==200) {
			if (col.tag == "Accident_Stop" && !Sit_Now) {
				Camera_fornt .SetActive(true);
				Doctors[0].SetActive(true);
				Doctors[1].SetActive(true);
				Player_Is =GameObject.FindGameObjectWithTag("Player");
				col.gameObject.GetComponent<bl_MiniMapItem>().Destroynow();
				Counter=0;
				Player_Is =GameObject.FindGameObjectWithTag("Player");
				// The vehicle is held only briefly, since UnFreez is scheduled with no delay and
				// again after 1 s.
				Player_Is.GetComponentInParent<Rigidbody>().constraints=RigidbodyConstraints.FreezeAll;
				Invoke("UnFreez", 0f);
				Sit_Now=true;
				pick_drop =true;
				Destroy(col.gameObject ,1f);
				Invoke ("Invoke_fade_out", 0.5f);
				// Drop_off appears 0.6 s after arrival, and Drop_off_fun hides it 3 s later.
				Invoke ("Drop_off_true", 0.6f);
				Invoke("UnFreez", 1f);
				Horn_sound.Horn_sound_obj .Accident_sound();
			}
			if (col.tag == "Hospitel_Stop" && Sit_Now) {
				Player_Is =GameObject.FindGameObjectWithTag("Player");
				print("Pesg_active");
				Player_Is =GameObject.FindGameObjectWithTag("Player");
				Player_Is.GetComponentInParent<Rigidbody>().constraints=RigidbodyConstraints.FreezeAll;
				Invoke("UnFreez", 0f);

				Sit_Now=false;
				col.gameObject.GetComponent<bl_MiniMapItem>().Destroynow();
				// The hospital is disabled for 10 s rather than destroyed, so it can take later
				// drop-offs counted by pick.
				StartCoroutine(HospitalActive(col.gameObject));
				Invoke ("Invoke_fade_out", 0.5f);
				Invoke("UnFreez", 1f);
				Invoke("complete", 3f);
			}
			if (col.tag == "L1_stop2" && Sit_Now) {
				Player_Is =GameObject.FindGameObjectWithTag("Player");
				print("Pesg_active");
				next_point.SetActive(true);
				Counter=0;
				Player_Is =GameObject.FindGameObjectWithTag("Player");
				Player_Is.GetComponentInParent<Rigidbody>().constraints=RigidbodyConstraints.FreezeAll;
				Invoke("UnFreez", 0f);
				Sit_Now =false;
				col.gameObject.GetComponent<bl_MiniMapItem>().Destroynow();
				Destroy(col.gameObject ,1f);
				Invoke ("Invoke_fade_out", 0.5f);
				Invoke("UnFreez", 1f);
			}
		}
		Counter++;
	}
	void complete(){
		// Level 6 completes on the fourth call, with pick going 0, 1, 2, 3; pick keeps rising
		// afterward, so later calls award nothing.
		if (PlayerPrefs.GetInt ("Level_is") == 6) {
			if (pick == 3) {
				if(PlayerPrefs.GetInt("num_Of_Level_Comp")<6){
					PlayerPrefs.SetInt("num_Of_Level_Comp",6);
				}
				PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash")+500);
				Panel_Handler.Panel_Handler_obj.Comp_fun();
			}
			pick++;
		}
		else if ((PlayerPrefs.GetInt ("Level_is") == 7) || (PlayerPrefs.GetInt ("Level_is") == 8) || (PlayerPrefs.GetInt ("Level_is") == 9) || (PlayerPrefs.GetInt ("Level_is") == 10)) {
			// Levels 7 to 10 complete on the third call, when pick is 2.
			if (pick == 2) {

				if(PlayerPrefs.GetInt("num_Of_Level_Comp")<PlayerPrefs.GetInt("Level_is")){
					PlayerPrefs.SetInt("num_Of_Level_Comp",PlayerPrefs.GetInt("Level_is"));
				}

				PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash")+500);
				Panel_Handler.Panel_Handler_obj.Comp_fun();
			}
			pick++;
		}
		else{
			// Other levels complete on every call: the record only ever rises, while Cash gains
			// 500 each time.
			if(PlayerPrefs.GetInt("num_Of_Level_Comp")<PlayerPrefs.GetInt("Level_is")){
				PlayerPrefs.SetInt("num_Of_Level_Comp",PlayerPrefs.GetInt("Level_is"));
			}
			PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash")+500);
			Panel_Handler.Panel_Handler_obj.Comp_fun();
		}
	}

	void OnCollisionEnter(Collision col){
		if (col.collider.tag == "Other_Car") {
		}
	}

	void Update () {
		// These name lookups run every frame, and a field is null when no matching clone exists.
		Clone_is_1 =GameObject.Find("ItemPrefab(Clone)");
		Clone_is_2 =GameObject.Find("ItemPrefab1(Clone)");
		Clone_is_3 =GameObject.Find("ItemPrefab2(Clone)");
		Clone_is_4 =GameObject.Find("ItemPrefab3(Clone)");
		if (First_time) {
			First_time =false;
		}
	}
	IEnumerator HospitalActive(GameObject Hospital){
		yield return new WaitForSeconds (2f); 	
		Hospital .SetActive (false);
		print("Hospital false");
		yield return new WaitForSeconds (8f); 	
		Hospital .SetActive (true);
		print("Hospital true");
	}

}

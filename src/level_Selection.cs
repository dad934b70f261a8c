/*
 * Runs the level-selection screen. Start resets the per-run PlayerPrefs keys, shows the career
 * panel, and hides lock images according to the purchase flags and the stored progress counts.
 * Each level button writes its number into "Level_is" or "Rac_Level_is", shows the loading panel,
 * and one second later loads the vehicle-selection scene through Invoke. Panel handlers switch
 * which of the career, mode, unlock and racing panels is visible. A static field exposes the
 * running instance.
 */
using UnityEngine;

using UnityEngine.UI;

public class level_Selection : MonoBehaviour {

	public GameObject Level_penel,Racing_Levels,Mode_Level_penel,Level_unlock_penel,Loading_panel;
	public GameObject[] Level_Lock_img,Racing_Level_Lock_img;


	/// <summary>
	/// Assigned in Start, so it stays null until this component's Start has run.
	/// </summary>
	public static level_Selection level_Selection_obj;



	void Start () {
		level_Selection_obj = this;

		Level_penel.SetActive (true);
		Mode_Level_penel.SetActive (false);
		Level_unlock_penel.SetActive (false);
		Racing_Levels.SetActive (false);
		Loading_panel.SetActive (false);




		// These keys are cleared every time the screen opens, so a level stays 0 (none chosen)
		// until one of the level buttons below writes a number.
		PlayerPrefs.SetInt ("Level_is",0);
		PlayerPrefs.SetInt ("Level_is_now",0);
		PlayerPrefs.SetInt ("Rac_Level_is",0);
		PlayerPrefs.SetInt ("Free_mode",0);
		PlayerPrefs.SetInt ("Mistake",0);
		PlayerPrefs.SetInt ("Stop_Late", 0);


		// Every lock image starts shown, and the purchase flags and career progress below can only
		// hide them, so this call has to come first.
		Level_Lock_img_false_All ();

		if (PlayerPrefs.GetInt ("Unlock") == 1) {
			Level_Lock_img_true_All ();
		}
		if (PlayerPrefs.GetInt ("Unlock_Rac") == 1) {
			Race_ALL ();
		}

		career ();

		// Restores normal speed in case timeScale was left changed when this scene was entered.
		Time.timeScale = 1;

	}

	void Level_Lock_img_false_All(){

		for (int i = 0; i < Level_Lock_img.Length; i++) {
			Level_Lock_img [i].SetActive (true);
		}
		for (int j = 0; j < Racing_Level_Lock_img.Length; j++) {
			Racing_Level_Lock_img [j].SetActive (true);
		}

	}	

	public void Level_Lock_img_true_All(){

		for (int i = 0; i < Level_Lock_img.Length; i++) {
			Level_Lock_img [i].SetActive (false);
		}

	}

	public void Race_ALL(){

		for (int i = 0; i < Racing_Level_Lock_img.Length; i++) {
			Racing_Level_Lock_img [i].SetActive (false);
		}
	}





	public void Goto_Main(){
		Loading_panel.SetActive (true);
		// The one-second delay lets the loading panel be seen before the blocking scene load
		// starts.
		Invoke ("BUS_HOME", 1f);
	}

	void BUS_HOME(){
		Application.LoadLevel ("RCC_Game_Main_menu");
	}



	public void Level_Creer_Unlock(){
		PurchaseHandler.instance.Purchase ("unlock");
	}

	public void Level_Rac_Unlock(){
		PurchaseHandler.instance.Purchase ("unlock_Rac");
	}

	/// <summary>
	/// Unlocks career levels by count: a stored "num_Of_Level_Comp" of 3 hides lock images 0, 1 and
	/// 2. It also clears "Free_mode".
	/// </summary>
	public void career(){
		PlayerPrefs.SetInt ("Free_mode", 0);
		int lock_stop = PlayerPrefs.GetInt ("num_Of_Level_Comp");
		print ("Lock "+lock_stop);
		for (int i = 0; i < lock_stop; i++) {
			Level_Lock_img [i].SetActive (false);
		}
	}


	/// <summary>
	/// Hides lock images by the racing count, just as career does, then leaves only the racing
	/// panel visible.
	/// </summary>
	public void multi_Palyer(){
		int lock_stop_racing=PlayerPrefs.GetInt ("Racing_num_Of_Level_Comp");
		for (int i = 0; i < lock_stop_racing; i++) {
			Racing_Level_Lock_img [i].SetActive (false);
		}
		Level_penel.SetActive (false);
		Mode_Level_penel.SetActive (false);
		Level_unlock_penel.SetActive (false);
		Racing_Levels.SetActive (true);
	}

	/// <summary>
	/// Free mode sets the flag to 1 and leaves "Level_is" at the 0 that Start wrote.
	/// </summary>
	public void Free_Mode(){

		PlayerPrefs.SetInt ("Free_mode", 1);
		Loading_panel.SetActive (true);
		Invoke ("Invoke_Game_Paly", 1f);
	}

	public void Back_from_Level(){
		Level_penel.SetActive (false);
		Mode_Level_penel.SetActive (true);
		Level_unlock_penel.SetActive (false);
		Racing_Levels.SetActive (false);
	}



	void Update () {
	
	}


	void Invoke_Game_Paly(){
		Application.LoadLevel ("RCC_BUS_Selection");
	}

	/// <summary>
	/// Only level 1 also stores 60 under "Time_Is_this"; the other levels leave that key as it was.
	/// </summary>
	public void Level_1(){
		PlayerPrefs.SetInt ("Time_Is_this", 60);
		PlayerPrefs.SetInt ("Level_is", 1);
		Loading_panel.SetActive (true);
		Invoke ("Invoke_Game_Paly", 1f);
	}
	public void Level_2(){
		PlayerPrefs.SetInt ("Level_is", 2);
		Loading_panel.SetActive (true);
		Invoke ("Invoke_Game_Paly", 1f);
	}

	public void Level_3(){
		PlayerPrefs.SetInt ("Level_is", 3);
		Loading_panel.SetActive (true);
		Invoke ("Invoke_Game_Paly", 1f);
	}

	public void Level_4(){
		PlayerPrefs.SetInt ("Level_is", 4);
		Loading_panel.SetActive (true);
		Invoke ("Invoke_Game_Paly", 1f);
	}

	public void Level_5(){
		PlayerPrefs.SetInt ("Level_is", 5);
		Loading_panel.SetActive (true);
		Invoke ("Invoke_Game_Paly", 1f);
	}

	public void Level_6(){
		PlayerPrefs.SetInt ("Level_is", 6);
		Loading_panel.SetActive (true);
		Invoke ("Invoke_Game_Paly", 1f);
	}

	public void Level_7(){
		PlayerPrefs.SetInt ("Level_is", 7);
		Loading_panel.SetActive (true);
		Invoke ("Invoke_Game_Paly", 1f);
	}

	public void Level_8(){
		PlayerPrefs.SetInt ("Level_is", 8);
		Loading_panel.SetActive (true);
		Invoke ("Invoke_Game_Paly", 1f);
	}

	public void Level_9(){
		PlayerPrefs.SetInt ("Level_is", 9);
		Invoke ("Invoke_Game_Paly", 1f);
		Loading_panel.SetActive (true);
	}

	/// <summary>
	/// Level 10 is the only level that also sets "Level_is_now".
	/// </summary>
	public void Level_10(){
		PlayerPrefs.SetInt ("Level_is", 10);
		PlayerPrefs.SetInt ("Level_is_now", 10);
		Loading_panel.SetActive (true);
		Invoke ("Invoke_Game_Paly", 1f);
	}



	/// <summary>
	/// Racing levels load the same scene as career levels; the non-zero "Rac_Level_is" is what
	/// tells them apart.
	/// </summary>
	public void Racing_Level_1(){
		PlayerPrefs.SetInt ("Rac_Level_is", 1);
		Loading_panel.SetActive (true);
		Invoke ("Invoke_Game_Paly", 1f);
	}
	public void Racing_Level_2(){
		PlayerPrefs.SetInt ("Rac_Level_is", 2);
		Loading_panel.SetActive (true);
		Invoke ("Invoke_Game_Paly", 1f);
	}
	public void Racing_Level_3(){
		PlayerPrefs.SetInt ("Rac_Level_is", 3);
		Loading_panel.SetActive (true);
		Invoke ("Invoke_Game_Paly", 1f);
	}
	public void Racing_Level_4(){
		PlayerPrefs.SetInt ("Rac_Level_is", 4);
		Loading_panel.SetActive (true);
		Invoke ("Invoke_Game_Paly", 1f);
	}
	public void Racing_Level_5(){
		PlayerPrefs.SetInt ("Rac_Level_is", 5);
		Loading_panel.SetActive (true);
		Invoke ("Invoke_Game_Paly", 1f);
	}
	
}

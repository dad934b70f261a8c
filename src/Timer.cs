/*
 * Counts down the level time for non-race levels and displays it. When time runs out, it calls
 * Panel_Handler_.FAil_Fun unless free mode is on or a race level is set. In free mode and races,
 * the text is replaced by "Free" or "Race". Start reads the starting time from a saved key, using
 * a default per level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
public class Timer : MonoBehaviour
{
	public Text Time_Is;
	public Panel_Handler Panel_Handler_;
	public	float Current_Time;
	public	static Timer time_obj;
	// Use this for initialization
	void Start ()
	{
		time_obj = this;
		// Applies only to non-race levels. A saved time wins; otherwise the default runs from 60 s
		// for level 1 to 350 s for level 10. Free mode and races leave it at 0 and never fail.
		if (PlayerPrefs.GetInt ("Rac_Level_is") == 0) {
			// A Level_is outside 1 to 10 leaves Current_Time at 0. Update then fails the level on
			// its first frame unless free mode is on.
			if (PlayerPrefs.GetInt ("Level_is") == 1) {
				Current_Time = PlayerPrefs.GetFloat ("Time_Is_this", 60);
						}
			if (PlayerPrefs.GetInt ("Level_is") == 2) {
				Current_Time = PlayerPrefs.GetFloat ("Time_Is_this", 120);
						}
			if (PlayerPrefs.GetInt ("Level_is") == 3) {
				Current_Time = PlayerPrefs.GetFloat ("Time_Is_this", 150);
						}
			if (PlayerPrefs.GetInt ("Level_is") == 4) {
				Current_Time = PlayerPrefs.GetFloat ("Time_Is_this", 150);
						}
			if (PlayerPrefs.GetInt ("Level_is") == 5) {
				Current_Time = PlayerPrefs.GetFloat ("Time_Is_this", 180);
						}
			if (PlayerPrefs.GetInt ("Level_is") == 6) {
				Current_Time = PlayerPrefs.GetFloat ("Time_Is_this", 200);
						}
			if (PlayerPrefs.GetInt ("Level_is") == 7) {
				Current_Time = PlayerPrefs.GetFloat ("Time_Is_this", 210);
						}
			if (PlayerPrefs.GetInt ("Level_is") == 8) {
				Current_Time = PlayerPrefs.GetFloat ("Time_Is_this", 240);
						}
			if (PlayerPrefs.GetInt ("Level_is") == 9) {
				Current_Time = PlayerPrefs.GetFloat ("Time_Is_this", 300);
						}
			if (PlayerPrefs.GetInt ("Level_is") == 10) {
				Current_Time = PlayerPrefs.GetFloat ("Time_Is_this", 350);
						}
				}
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Current_Time > 0) {
						// Counts at half speed, so one displayed second takes two real seconds.
						// Level 1's default of 60 therefore lasts about 120 s.
						Current_Time = Current_Time - Time.deltaTime / 2;
						Time_Is.text = "" + Mathf.RoundToInt (Current_Time)+" s";
				} else if (PlayerPrefs.GetInt ("Free_mode") != 1 && PlayerPrefs.GetInt ("Rac_Level_is") < 1) {
			print ("Fail here");
						Panel_Handler_.FAil_Fun ();
				}
		// Runs after the countdown text is written, so in free mode or races that frame's number
		// is replaced by the label.
		if (PlayerPrefs.GetInt ("Rac_Level_is") == 0) {
						if (PlayerPrefs.GetInt ("Free_mode") == 0) {
														} else {
								Time_Is.text = "Free";
						}
				} else {
						Time_Is.text = "Race";
				}
	}
}

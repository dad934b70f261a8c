/*
 * Sets up the play scene from PlayerPrefs. It turns on the chosen bus with its camera, the chosen
 * level and the racing level, zeroes the level counters, counts the stops and shows an instruction
 * panel for five seconds. Update then copies the counters into the score texts every frame.
 */
using UnityEngine;
using UnityEngine.UI;
public class Gmae_Palye : MonoBehaviour {

	public Text Pessagners;
	public Text Extra;
	public Text Stop_Late_mintue;
	public Text Mistake_;
	public Text Score_is;
	public Text Total_cah;
	public GameObject[] Bus_;
	public GameObject[] camera_;
	public GameObject[] Levels_;
	public GameObject[] Racing_Levels_;
	public GameObject L_8_Pos;
	public GameObject R_1_3_Pos;
	public GameObject R_4_5_pos;

	public GameObject Level1_Instruct;
	public GameObject Level1_Instruct2;
	public GameObject Level1_Instruct3;
	public GameObject Level1_Instruct4;

	// Use this for initialization
	void Start () {
		// Time scale is set to 1 so physics and Invoke delays run at normal speed.
		Time.timeScale = 1;
		if (PlayerPrefs.GetInt ("remove_ads") == 0) 
		{
			Panel_Handler.Panel_Handler_obj.Loading_Fasle ();
		}
		BUS_SEt ();
		// Level objects are enabled before stops are counted below, because FindGameObjectsWithTag
		// returns only active objects.
		Selected_Level ();
		Racing_mode_selecteed ();
		PlayerPrefs.SetInt ("Pessagners",0); 

		PlayerPrefs.SetInt ("Extra_POINT",0);


		PlayerPrefs.SetInt ("Stop_Late",0);

		PlayerPrefs.SetInt ("Mistake",0);
		// The stops of the level turned on above; Fine_On_hit_Other counts them down to 0.
		PlayerPrefs.SetInt ("Number_Of_Stop", GameObject.FindGameObjectsWithTag ("L1_stop1").Length + GameObject.FindGameObjectsWithTag ("L1_stop2").Length);
		// Clears the menu music flag so a later Game_Paly_Bg_Script Start plays again instead of
		// destroying itself.
		Game_Paly_Bg_Script.Instance = false;

		// Free mode takes precedence, and a racing level shows the third panel; otherwise no panel
		// is turned on here.
		if(PlayerPrefs.GetInt("Free_mode") == 1)
		{
			Level1_Instruct4.SetActive (true);
			Invoke ("False_Instruct",5f);
		}
		else if(PlayerPrefs.GetInt("Rac_Level_is") != 0)
		{
			Level1_Instruct3.SetActive (true);
			Invoke ("False_Instruct",5f);
		}
	
	}

	void False_Instruct()
	{
		Level1_Instruct.SetActive (false);
		Level1_Instruct2.SetActive (false);
		Level1_Instruct3.SetActive (false);
		Level1_Instruct4.SetActive (false);
	}
	/// <summary>
	/// Bus_ and camera_ are parallel arrays indexed by Bus 0 to 5; any other value leaves them all
	/// as they were.
	/// </summary>
	void BUS_SEt()
	{
		if (PlayerPrefs.GetInt ("Bus") == 0) 
		{
			Bus_and_Camera_False ();
			Bus_ [0].SetActive (true);
			camera_ [0].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Bus") == 1) 
		{
			Bus_and_Camera_False ();
			Bus_ [1].SetActive (true);
			camera_ [1].SetActive (true);
			// Bus 1 on level 8 starts at L_8_Pos.
			if (PlayerPrefs.GetInt ("Level_is") == 8)
			{
				Bus_ [1].transform.position = L_8_Pos.transform.position; 

			}


		}

		if (PlayerPrefs.GetInt ("Bus") == 2) 
		{
			Bus_and_Camera_False ();
			Bus_ [2].SetActive (true);
			camera_ [2].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Bus") == 3) 
		{
			Bus_and_Camera_False ();
			Bus_ [3].SetActive (true);
			camera_ [3].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Bus") == 4) 
		{
			Bus_and_Camera_False ();
			Bus_ [4].SetActive (true);
			camera_ [4].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Bus") == 5) 
		{
			Bus_and_Camera_False ();
			Bus_ [5].SetActive (true);
			camera_ [5].SetActive (true);
		}
	}

	void Bus_and_Camera_False()
	{
		// camera_ is indexed with Bus_.Length, so it needs at least as many entries.
		for (int i = 0; i < Bus_.Length; i++) 
		{
			Bus_ [i].SetActive (false);
			camera_ [i].SetActive (false);
		}
	}


	// ************  Level Selected ************

	void Selected_Level()
	{
		Levels_false_All ();

		// Levels 1 to 10 index the array directly, so Levels_ needs 11 entries and slot 0 is never
		// turned on here; any other value leaves all levels off.
		switch (PlayerPrefs.GetInt("Level_is"))
		{
		case 1:
			Levels_[1].SetActive (true);
			break;
		case 2:
			Levels_[2].SetActive (true);
			break;
		case 3:
			Levels_[3].SetActive (true);
			break;
		case 4:
			Levels_[4].SetActive (true);
			break;
		case 5:
			Levels_[5].SetActive (true);
			break;
		case 6:
			Levels_[6].SetActive (true);
			break;
		case 7:
			Levels_[7].SetActive (true);
			break;
		case 8:
			Levels_[8].SetActive (true);
			break;
		case 9:
			Levels_[9].SetActive (true);
			break;
		case 10:
			Levels_[10].SetActive (true);
			break;		
		default:
			break;
		}
	}

	void Levels_false_All()
	{
		for (int i = 0; i < Levels_.Length; i++) 
		{
			Levels_ [i].SetActive (false);
		}
	}

	// ************  Racing Level Selected ************

	void Racing_mode_selecteed()
	{
		Racing_Levels_false_All ();
		// A value of 0, or anything outside 1 to 5, leaves every racing level off; Racing_Levels_
		// needs six entries.
		switch (PlayerPrefs.GetInt("Rac_Level_is"))
		{
		case 1:
			Racing_Levels_[1].SetActive (true);
			break;
		case 2:
			Racing_Levels_[2].SetActive (true);
			break;
		case 3:
			Racing_Levels_[3].SetActive (true);
			break;
		case 4:
			Racing_Levels_[4].SetActive (true);
			break;
		case 5:
			Racing_Levels_[5].SetActive (true);
			break;
		default:
			break;
		}
	}

	void Racing_Levels_false_All()
	{
		for (int i = 0; i < Racing_Levels_.Length; i++) 
		{
			Racing_Levels_[i].SetActive (false);
		}
	}

	public void Aasume()
	{
		Application.LoadLevel ("RCC_Bus_selection");
	}

	// Update is called once per frame
	void Update () 
	{

		// Score_is and Total_cah both show Cash, read again from PlayerPrefs each frame.
		Score_is.text = "" + PlayerPrefs.GetInt ("Cash");

		Pessagners.text = "" + PlayerPrefs.GetInt ("Pessagners");

		Extra.text = "" + PlayerPrefs.GetInt ("Extra_POINT");

		Stop_Late_mintue.text = "" + PlayerPrefs.GetInt ("Stop_Late");

		Mistake_.text = "" + PlayerPrefs.GetInt ("Mistake");

		Total_cah.text = "" + PlayerPrefs.GetInt ("Cash");
		
	}
}

/*
 * Runs the main menu. Start keeps the screen awake and seeds a balance of 1000 under "Cash" when
 * the stored value is 0. Buttons switch between the main, more, quit and in-app panels, open store
 * and social pages, or ask PurchaseHandler for named products. A rewarded video adds 1000 cash
 * when it is watched to the end. Update re-reads the balance every frame, so cash added by an ad
 * callback or a purchase appears without any extra refresh call.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;


public class main_menu_Script : MonoBehaviour {

	public GameObject Main_panel;
	public GameObject more_panel,Quit__panel,InApp_panel,Loading_panel;
	public Text Cash_Is,Cash_Is_Inap;

	/// <summary>
	/// Cached copy of the stored balance, overwritten every frame by Update.
	/// </summary>
	[SerializeField]int Cash_;
	public GameObject Fail_AD;

	[SerializeField]bool first = true;

	void Start () {
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Fail_AD.SetActive (false);

		Main_panel.SetActive (true);
		more_panel.SetActive (false);
		Quit__panel.SetActive (false);
		Loading_panel.SetActive (false);

		// A stored 0 resets the balance to 1000, whether the key is missing or the balance was
		// really spent down to zero.
		if (PlayerPrefs.GetInt ("Cash") == 0) {
			PlayerPrefs.SetInt ("Cash", 1000);
		}

		// After the check above the key always exists, so the default argument here never takes
		// effect.
		Cash_ = PlayerPrefs.GetInt ("Cash", 1000);
		Cash_Is.text = "" + Cash_;


		PlayerPrefs.SetInt ("Mistake",0);



	}

	/// <summary>
	/// Shows the ad-failure notice for one second; Fail_ads_false hides it again.
	/// </summary>
	void Fail_ads(){
		Fail_AD.SetActive (true);
		Invoke ("Fail_ads_false", 1f);
	}
	void Fail_ads_false(){
		Fail_AD.SetActive (false);
	}

	public void Play(){
		if (PlayerPrefs.GetInt ("remove_ads") == 0) {
		} else {
		}
		// Loads the level-selection scene directly, without showing the loading panel.
		Application.LoadLevel ("RCC_Game_Level_selection");
	}



	public void Inapp_Panel(){
		Main_panel.SetActive (false);
		more_panel.SetActive (false);
		Quit__panel.SetActive (false);
		InApp_panel.SetActive (true);
	}

	public void Back_to_Main(){
		Main_panel.SetActive (true);
		more_panel.SetActive (false);
		Quit__panel.SetActive (false);
		InApp_panel.SetActive (false);
	}



	public void Fun_more_Panel(){

		Main_panel.SetActive (false);
		more_panel.SetActive (true);
		Quit__panel.SetActive (false);
	}




	public void Fun_Quit_Panel(){

		Main_panel.SetActive (false);
		more_panel.SetActive (false);
		Quit__panel.SetActive (true);
	}



	public void Rate_Us(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.city.ambulance.rescue.duty");
	}
	public void Share_It(){
		SocialNetworks.ShareURL ("com.example.city.ambulance.rescue.duty","https://play.google.com/store/apps/details?id=com.example.city.ambulance.rescue.duty");
	}
	public void Like_us(){
		Application.OpenURL ("https://www.facebook.com/example-game-studio/");
	}


	public void Try_It(){
		Application.OpenURL ("https://play.google.com/store/apps/dev?id=0000000000000000000&hl=en");
	}

	public void Super(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.tricky.bike.crazy.free.rider");
	}
	public void havi_trafic(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.highway.traffic.moto.rider");
	}
	public void Riksha(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.rickshaw.race.simulator");
	}

	public void Remove_Ads(){
		PurchaseHandler.instance.Purchase ("remove_ads");
	}

	/// <summary>
	/// Plays the "rewardedVideo" placement only when Unity Ads reports it ready. Only
	/// ShowResult.Finished adds 1000 to "Cash"; Skipped or Failed give nothing. When no ad is
	/// ready, the failure notice is shown instead.
	/// </summary>
	public void Cash_Free(){
		if(Advertisement.IsReady())
		{
			Advertisement.Show ("rewardedVideo", new ShowOptions() { resultCallback = result => {
					Debug.Log (result.ToString ());
					if (result == ShowResult.Finished) {
						Debug.Log ("Watched full Video . Result was :: " + result);
						PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") + 1000);
					}
					else
					{
						Debug.Log("No award given. Result was :: "+result);
					}
				}
			});
		}
		else
		{
			Fail_ads ();
			Debug.Log ("UnityAD Failed to Fetch");
		}
	}

	/// <summary>
	/// Each cash button passes a different product id string to PurchaseHandler.
	/// </summary>
	public void Cahs_99(){
		PurchaseHandler.instance.Purchase ("cash_99");
	}
	public void Cahs_1_99(){
		PurchaseHandler.instance.Purchase ("cash_199");
	}
	public void Cahs_299(){
		PurchaseHandler.instance.Purchase ("cash_299");
	}

	/// <summary>
	/// Uses the same ready check, placement and 1000-cash reward as Cash_Free.
	/// </summary>
	public void Rewarded_Vedio(){
		

		if(Advertisement.IsReady())
		{
			Advertisement.Show ("rewardedVideo", new ShowOptions() { resultCallback = result => {
					Debug.Log (result.ToString ());
					if (result == ShowResult.Finished) {
						Debug.Log ("Watched full Video . Result was :: " + result);
						PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") + 1000);
					}
					else
					{
						Debug.Log("No award given. Result was :: "+result);
					}
				}
			});
		}
		else
		{
			Fail_ads ();
			Debug.Log ("UnityAD Failed to Fetch");
		}
	}


	public void Store_Selection(){
		Loading_panel.SetActive (true);
		Application.LoadLevel ("RCC_BUS_Selection");
	}

	public void Yes_Quit(){
		Application.Quit ();
	}




	void Update () {
	
		// Reading PlayerPrefs each frame keeps both labels in step with changes made outside this
		// method.
		Cash_ = PlayerPrefs.GetInt ("Cash",1000);
		Cash_Is_Inap.text = "" + Cash_;
		Cash_Is.text = "" + Cash_;

		// Escape toggles the quit panel. If it is showing, Escape returns to the main panel.
		// Otherwise Escape opens it and, while "remove_ads" is 0, calls
		// AdsManager.Instance.Levelquit.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if (Quit__panel.activeInHierarchy) {
				Back_to_Main ();
			} else if(!Quit__panel.activeInHierarchy) {
				Fun_Quit_Panel ();
				if (PlayerPrefs.GetInt ("remove_ads") == 0) {
					AdsManager.Instance.Levelquit();
				}
			}
		}


	}

}

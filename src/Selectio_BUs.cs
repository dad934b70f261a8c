/*
 * Runs the bus selection screen. It shows saved cash, cycles the displayed bus with left and right
 * buttons, and slides the camera along z toward the chosen bus. On select it loads the game level,
 * first spending cash to unlock the bus if needed. Awake, Next_Right and Back_Left keep the saved
 * 0-based "Bus" index in step with the 1-based busNumber. Update reads busNumber, while
 * Select_And_Load_Level reads "Bus". Cash can also change through a rewarded ad or
 * PurchaseHandler, and Update redraws it each frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;






public class Selectio_BUs : MonoBehaviour
{
	public GameObject Info_Panel;
	public Text Cash_;
	public Button Select_Btn;
	/// <summary>
	/// Entry i is the price button for bus index i+1. It is shown while Bus_{i+1}_Unlock is 0.
	/// </summary>
	public GameObject[] Bus_Prices_Button;
	/// <summary>
	/// Bus models indexed like the saved "Bus" value. Info_Panel_Fun maps Info_Panels by the same
	/// index.
	/// </summary>
	public GameObject[] Buses;
	public GameObject Not_Eng_Cash;
	public GameObject[] Info_Panels;
	public GameObject My_cam;
	/// <summary>
	/// The 1-based counterpart of "Bus". Next_Right and Back_Left keep it within 1 to 3.
	/// </summary>
	public int busNumber ;
	/// <summary>
	/// Assigned in Start, so it is null before any Start has run.
	/// </summary>
	public static Selectio_BUs Selectio_BUs_obj;
	public GameObject Loading_Panel;
	public GameObject Cash_Buy;
	public  GameObject Fail_Ads;
	// Use this for initialization
	void Awake ()
	{
		Loading_Panel.SetActive (false);	
		// Writing back what was read stores the key explicitly, as 0 when it was absent.
		PlayerPrefs.SetInt ("Bus", PlayerPrefs.GetInt ("Bus"));
		// A saved Bus of 2 gives busNumber 3, and Update then eases the camera toward z 0.
		busNumber=PlayerPrefs.GetInt("Bus",0)+1;

		 
	}

	void loading(){
		Loading_Panel.SetActive (true);
	}
	void Fail_ads(){
		Fail_Ads.SetActive (true);
		// Hides the notice again after one second.
		Invoke ("Fail_ads_false", 1f);
	}
	void Fail_ads_false(){
		Fail_Ads.SetActive (false);
		
	}


	public void Cash_Free ()
	{

		// The 1000 cash is added only when the ad callback reports Finished. Skipped or failed
		// playback logs the result and gives nothing.
		if (Advertisement.IsReady()) { Advertisement.Show("rewardedVideo", new ShowOptions
		                                                   {
			resultCallback = result =>
			{
				Debug.Log(result.ToString());
				
				if (result == ShowResult.Finished)
					
				{
					Debug.Log("Watched full Video . Result was :: " + result);
					
					PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") + 1000);
					
				}
				else
				{         Debug.Log("No award given. Result was :: " + result);
					
				}
				
			}
		}); 


		}
		else
		{   Fail_ads();
			
			Debug.Log("UnityAD Failed to Fetch");
		}
	}
	public void Cahs_99 ()
	{
		// The purchase is handed to PurchaseHandler.instance, which must exist when a button calls
		// this.
		PurchaseHandler.instance.Purchase ("cash_99");
	}

	public void Cahs_1_99 ()
	{
		PurchaseHandler.instance.Purchase ("cash_199");
	}
	public void Cahs_299 ()
	{
		PurchaseHandler.instance.Purchase ("cash_299");
	}
	// Use this for initialization
	void Start ()
	{
		
		// Restores normal game speed, since a scene load does not reset Time.timeScale.
		Time.timeScale = 1;
		Selectio_BUs_obj = this;
		Not_Eng_Cash.SetActive (false);
		Cash_Buy.SetActive (false);
		Bus_Prices_False ();
		Cash_.text = "" + PlayerPrefs.GetInt ("Cash");
		
	}

	/// <summary>
	/// Hides every info panel, then shows the panel for each active bus among the first six. If
	/// several buses are active, several panels show.
	/// </summary>
	public void Info_Panel_Fun ()
	{
		for (int i = 0; i < Info_Panels.Length; i++) {
			Info_Panels [i].SetActive (false);
						
		}
		
		if (Buses[0].activeInHierarchy) {
			Info_Panels [0].SetActive (true);
			
		}
		if (Buses[1].activeInHierarchy) {
			Info_Panels [1].SetActive (true);
			
		}
		if (Buses[2].activeInHierarchy) {
			Info_Panels [2].SetActive (true);
			
		}
		if (Buses[3].activeInHierarchy) {
			Info_Panels [3].SetActive (true);
			
		}if (Buses[4].activeInHierarchy) {
			Info_Panels [4].SetActive (true);
			
		}
		if (Buses[5].activeInHierarchy) {
			Info_Panels [5].SetActive (true);
			
		}
		
	}
	public void Price_Cash_Buy ()
	{
		Cash_Buy.SetActive (true);
	}

	/// <summary>
	/// Cycles 1 → 2 → 3 → 1. Values 2 and 3 show Buses[1] or Buses[2], show its price button while
	/// locked, and save Bus as 1 or 2. Value 1 shows Buses[0] and saves 0.
	/// </summary>
	public void Next_Right ()
	{
		busNumber++;
		if (busNumber > 3) {
			busNumber = 1;
		} 
		if (busNumber == 2) {
		
			
			
			Bus_Prices_False ();
			Buses [1].SetActive (true);
			if(PlayerPrefs.GetInt ("Bus_1_Unlock") == 0) {
			
				Bus_Prices_Button [0].SetActive (true);
			}
			PlayerPrefs.SetInt ("Bus", 1);
		} else if (busNumber == 3) {
		
			
			Bus_Prices_False ();
			Buses [2].SetActive (true);
			if(PlayerPrefs.GetInt ("Bus_2_Unlock") == 0) {
				Bus_Prices_Button [1].SetActive (true);
			}
			PlayerPrefs.SetInt ("Bus", 2);
		} else {
		
			
			Bus_Prices_False ();
			Buses [0].SetActive (true);
			PlayerPrefs.SetInt ("Bus", 0);
		}
	}

	/// <summary>
	/// Mirrors Next_Right in the other direction, 3 → 2 → 1 → 3. Each value gets the same bus,
	/// price button and saved index as there.
	/// </summary>
	public void Back_Left ()
	{
		busNumber--;
		if (busNumber < 1) {
						busNumber = 3;
				} 
		if (busNumber == 3) {
		
			
			Bus_Prices_False ();
			Buses [2].SetActive (true);
			if(PlayerPrefs.GetInt ("Bus_2_Unlock") == 0) {
				Bus_Prices_Button [1].SetActive (true);
			}
			PlayerPrefs.SetInt ("Bus", 2);
		} else if (busNumber == 2) {
		
			
			
			Bus_Prices_False ();
			Buses [1].SetActive (true);
			if(PlayerPrefs.GetInt ("Bus_1_Unlock") == 0) {
				Bus_Prices_Button [0].SetActive (true);
			}
			PlayerPrefs.SetInt ("Bus", 1);
		} else if (busNumber == 1) {
		
			
			
			Bus_Prices_False ();
			Buses [0].SetActive (true);
			PlayerPrefs.SetInt ("Bus", 0);
		} else {

		}
	}

	public void Cash_Panel ()
	{
		Not_Eng_Cash.SetActive (false);
	}

	public void Buy_Cash_Panel ()
	{
		Cash_Buy.SetActive (false);
	}

	public void Goto_Main ()
	{
		
		
		loading();
		Application.LoadLevel("RCC_Game_Level_selection");
		
		
	

	}
	void Load_Game(){
		
		Application.LoadLevel ("RCC Game_Level");
	}

	/// <summary>
	/// Index 0 always loads. Indexes 1 to 5 load if already unlocked. Otherwise, if cash covers the
	/// price (5000, 10000, 25000, 50000 or 75000), the price is deducted, the unlock flag is set
	/// and the level loads. If cash falls short, the not-enough-cash panel opens instead. For
	/// example, 7000 cash on index 1 leaves 2000 and sets Bus_1_Unlock.
	/// </summary>
	public void Select_And_Load_Level ()
	{
		if (PlayerPrefs.GetInt ("Bus") == 0) {
			loading();
				// Load_Game runs one second after the loading panel is shown.
				Invoke ("Load_Game",1f);
		} 
		if (PlayerPrefs.GetInt ("Bus") == 1) { 
			if(PlayerPrefs.GetInt ("Bus_1_Unlock") == 1){
				loading();
				Invoke ("Load_Game",1f);
			} else if (PlayerPrefs.GetInt ("Cash") >= 5000) {
				PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") - 5000);
				PlayerPrefs.SetInt ("Bus_1_Unlock", 1);
				loading();
				
				Invoke ("Load_Game",1f);
			} else {
				Not_Eng_Cash.SetActive (true);
			}
		}
		if (PlayerPrefs.GetInt ("Bus") == 2) { 
			if(PlayerPrefs.GetInt ("Bus_2_Unlock") == 1){
				loading();
				Invoke ("Load_Game",1f);
			} else if (PlayerPrefs.GetInt ("Cash") >= 10000) {
				PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") - 10000);
				PlayerPrefs.SetInt ("Bus_2_Unlock", 1);
				loading();
				Invoke ("Load_Game",1f);
			} else {
				Not_Eng_Cash.SetActive (true);
			}
		}
		if (PlayerPrefs.GetInt ("Bus") == 3) { 
			if(PlayerPrefs.GetInt ("Bus_3_Unlock") == 1){
				loading();
				Invoke ("Load_Game",1f);
			} else if (PlayerPrefs.GetInt ("Cash") >= 25000) {
				PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") - 25000);
				PlayerPrefs.SetInt ("Bus_3_Unlock", 1);
				loading();
				Invoke ("Load_Game",1f);
			} else {
				Not_Eng_Cash.SetActive (true);
			}
		}
		if (PlayerPrefs.GetInt ("Bus") == 4) { 
			if(PlayerPrefs.GetInt ("Bus_4_Unlock") == 1){
				loading();
				Invoke ("Load_Game",1f);
			} else if (PlayerPrefs.GetInt ("Cash") >= 50000) {
				PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") - 50000);
				PlayerPrefs.SetInt ("Bus_4_Unlock", 1);
				loading();
				Invoke ("Load_Game",1f);
			} else {
				Not_Eng_Cash.SetActive (true);
			}
		}
		if (PlayerPrefs.GetInt ("Bus") == 5) { 
			if(PlayerPrefs.GetInt ("Bus_5_Unlock") == 1){
				loading();
				Invoke ("Load_Game",1f);
			} else if (PlayerPrefs.GetInt ("Cash") >= 75000) {
				PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") - 75000);
				PlayerPrefs.SetInt ("Bus_5_Unlock", 1);
				loading();
				Invoke ("Load_Game",1f);
			} else {
				Not_Eng_Cash.SetActive (true);
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Redrawn every frame so that ad rewards and purchases changing Cash show up.
		Cash_.text = "" + PlayerPrefs.GetInt ("Cash");

		// Each busNumber eases the camera z toward its own target, from 20 for bus 1 down to -30
		// for bus 6 in steps of 10. Each frame it closes Time.deltaTime*2 of the remaining gap,
		// about 3% at 60 fps. A still-locked bus also gets its price button re-shown every frame.
		if (busNumber == 1) {
			My_cam.transform.position=new Vector3(My_cam.transform.position.x,My_cam.transform.position.y,Mathf.Lerp(My_cam.transform.position.z,20f,Time.deltaTime*2f));
		} else if (busNumber == 2) {
			if(PlayerPrefs.GetInt ("Bus_1_Unlock") == 0) {
				Bus_Prices_Button [0].SetActive (true);
			}
			My_cam.transform.position = new Vector3 (My_cam.transform.position.x, My_cam.transform.position.y, Mathf.Lerp(My_cam.transform.position.z,10f,Time.deltaTime*2f));
		} else if (busNumber == 3) {
			if(PlayerPrefs.GetInt ("Bus_2_Unlock") == 0) {
				Bus_Prices_Button [1].SetActive (true);
			}
			My_cam.transform.position = new Vector3 (My_cam.transform.position.x, My_cam.transform.position.y, Mathf.Lerp(My_cam.transform.position.z,0f,Time.deltaTime*2f));
		} else if (busNumber == 4) {
			if(PlayerPrefs.GetInt ("Bus_3_Unlock") == 0) {
				Bus_Prices_Button [2].SetActive (true);
			}
			My_cam.transform.position = new Vector3 (My_cam.transform.position.x, My_cam.transform.position.y, Mathf.Lerp(My_cam.transform.position.z,-10f,Time.deltaTime*2f));
		} else if (busNumber == 5) {
			if(PlayerPrefs.GetInt ("Bus_4_Unlock") == 0) {
				Bus_Prices_Button [3].SetActive (true);
			}
			My_cam.transform.position = new Vector3 (My_cam.transform.position.x, My_cam.transform.position.y, Mathf.Lerp(My_cam.transform.position.z,-20f,Time.deltaTime*2f));
		} else if (busNumber == 6) {
			if(PlayerPrefs.GetInt ("Bus_5_Unlock") == 0) {
				Bus_Prices_Button [4].SetActive (true);
			}
			My_cam.transform.position = new Vector3 (My_cam.transform.position.x, My_cam.transform.position.y, Mathf.Lerp(My_cam.transform.position.z,-30f,Time.deltaTime*2f));
		}
	}

	/// <summary>
	/// Callers run this first, then show only the current bus's price button if that bus is locked.
	/// </summary>
	void Bus_Prices_False ()
	{
		for (int i = 0; i < Bus_Prices_Button.Length; i++) {
						Bus_Prices_Button [i].SetActive (false);
				}
	}
}

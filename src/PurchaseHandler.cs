using UnityEngine;

/// <summary>
/// In-app purchases for the menu, the level selection and the garage. The store is asked first,
/// and only a paid purchase grants its product.
/// </summary>
public class PurchaseHandler : MonoBehaviour {

	public static PurchaseHandler instance;

	void Awake () {
		// The first one is kept across scenes, so every screen buys through it.
		if (instance == null) {
			instance = this;
			DontDestroyOnLoad (gameObject);
		}
	}

	public void Purchase(string productId){
		if (!AppStore.Buy (productId)) {
			print ("Purchase failed: " + productId);
			return;
		}
		// The cash packs give the garage's first three bus prices.
		if (productId == "cash_99") {
			PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") + 5000);
		}
		if (productId == "cash_199") {
			PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") + 10000);
		}
		if (productId == "cash_299") {
			PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") + 25000);
		}
		if (productId == "remove_ads") {
			PlayerPrefs.SetInt ("remove_ads", 1);
		}
		// The unlocks are bought on the level selection, whose locks are hidden at once.
		if (productId == "unlock") {
			PlayerPrefs.SetInt ("Unlock", 1);
			level_Selection.level_Selection_obj.Level_Lock_img_true_All ();
		}
		if (productId == "unlock_Rac") {
			PlayerPrefs.SetInt ("Unlock_Rac", 1);
			level_Selection.level_Selection_obj.Race_ALL ();
		}
	}
}

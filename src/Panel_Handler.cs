using UnityEngine;

/// <summary>
/// Result panels of the game level: level complete, level failed, race won and race lost, and the
/// loading panel.
/// </summary>
public class Panel_Handler : MonoBehaviour {

	public GameObject Comp_panel,Fail_panel,Rac_Comp_panel,Rac_Fail_panel,Loading_panel;

	public static Panel_Handler Panel_Handler_obj;

	void Awake () {
		// Set in Awake, since Gmae_Palye.Start calls through it.
		Panel_Handler_obj = this;
	}

	public void Comp_fun(){
		Comp_panel.SetActive (true);
	}

	/// <summary>
	/// Timer and Fule_Bar call this every frame once the level fails; showing the panel again
	/// changes nothing.
	/// </summary>
	public void FAil_Fun(){
		Fail_panel.SetActive (true);
	}

	public void Racc_Comp_fun(){
		Rac_Comp_panel.SetActive (true);
	}

	public void Rac_FAil_Fun(){
		Rac_Fail_panel.SetActive (true);
	}

	public void Loading_Fasle(){
		Loading_panel.SetActive (false);
	}
}

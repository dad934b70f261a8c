/*
 * Mutes the background AudioSource at start when "BG_music" is 0; the static instance lets other
 * scripts switch its volume between 0 and 0.3.
 */
using UnityEngine;

public class new_Game_Paly_Bg_Script : MonoBehaviour {

	public AudioSource audio;

	public static new_Game_Paly_Bg_Script new_Game_Paly_Bg_Script_obj;

	void Start () {
		new_Game_Paly_Bg_Script_obj = this;

		if (PlayerPrefs.GetInt ("BG_music") == 0) {
			audio.volume = 0;
		} else {
		}
	}

	public void Aduio_off(){
		audio.volume = 0;	
	}

	public void Aduio_on(){
		audio.volume = 0.3f;	
	}

	void Update () {
	
	}
}

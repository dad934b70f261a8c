/*
 * Blinks Light_Signel once per second indefinitely, with On_Light and Off_Light scheduling each
 * other through Invoke.
 */
using UnityEngine;

public class signel_Light : MonoBehaviour {

	public Light Light_Signel;

	void Start () {
	
		Light_Signel.enabled = true;
		On_Light ();
	}


	void On_Light(){
		Light_Signel.enabled = true;
		Invoke ("Off_Light", 1f);
	}
	void Off_Light(){
		Light_Signel.enabled = false;
		Invoke ("On_Light", 1f);
	}

	void Update () {
	
	}
}

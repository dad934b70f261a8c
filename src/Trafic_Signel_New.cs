/*
 * Cycles four signals through timed phases with Invoke: this pair red and side pair green for 8 s,
 * all yellow for 5 s, then this pair green and side pair red for 12 s, repeating.
 */
using UnityEngine;

public class Trafic_Signel_New : MonoBehaviour {
	public trafic_3_Signle Current,Oppsit_Signel,Left_Signel,Right_Signel;
	// Use this for initialization
	void Start () {
		Invoke("REd_On",1);
	}
	public void Red_Of_Yellow()
	{
		Current.S_Lights_off ();
		Current.yellow ();
		Oppsit_Signel.yellow ();
		Left_Signel.yellow ();
		Right_Signel.yellow ();
		Invoke ("Yellow_Of_Green", 5);
	}
	public void Yellow_Of_Green()
	{
		Current.S_Lights_off ();
		Current.Green ();
		Oppsit_Signel.Green ();
		Left_Signel.RED ();
		Right_Signel.RED ();
		Invoke ("REd_On", 12);
	}
	public void REd_On()
	{
		// Clears pending timers so a direct call restarts the cycle without running two at once.
		CancelInvoke("Yellow_Of_Green");
		CancelInvoke("REd_On");
		CancelInvoke("Red_Of_Yellow");
		Current.S_Lights_off ();
		Current.RED ();
		Oppsit_Signel.RED ();
		Left_Signel.Green ();
		Right_Signel.Green ();
		Invoke ("Red_Of_Yellow", 8);
	}
	// Update is called once per frame
	void Update () {
	
	}
}

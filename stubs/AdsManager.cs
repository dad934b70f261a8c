// Stand-in for the interstitial ad service. There is no ad network here: it only says that no
// interstitial can be shown.
using UnityEngine;

public class AdsManager
{
	public static AdsManager Instance = new AdsManager ();

	public void Levelquit ()
	{
		Debug.Log ("No interstitial can be shown here");
	}
}

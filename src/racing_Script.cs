/*
 * Keeps hoMove_obj paused for 5.5 seconds, then every 5 seconds from second 8 picks a random
 * target x by racing level, which Update eases toward.
 */
using UnityEngine;


public class racing_Script : MonoBehaviour {

	public hoMove hoMove_obj;

	public float tempX;
	void Start () {
		hoMove_obj.Pause ();
		Invoke ("Resume", 5.5f);
		InvokeRepeating ("Xsetter", 8, 5);
	}
	void Resume(){
		hoMove_obj.Resume ();
	}
	void Update()
	{
		// Each frame closes about deltaTime of the remaining gap (roughly 1.7% at 60 fps), so the
		// movement slows near tempX.
		transform.localPosition = new Vector3( Mathf.Lerp(gameObject.transform.localPosition.x, tempX, Time.deltaTime*1.0f), gameObject.transform.localPosition.y, gameObject.transform.localPosition.z) ;
	}


	public void Xsetter()
	{
		if (PlayerPrefs.GetInt ("Rac_Level_is") == 1) {
			// Integer Random.Range excludes its upper bound, so level 1 gives -2 to 14.
			tempX = Random.Range (-2, 15);
		}

		if (PlayerPrefs.GetInt ("Rac_Level_is") == 2) {
			tempX = Random.Range (-4, 11);
		}
		if (PlayerPrefs.GetInt ("Rac_Level_is") == 3) {
			tempX = Random.Range (4, -11);
		}

	}
}

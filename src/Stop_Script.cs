using UnityEngine;
/// <summary>
/// f_Park holds true while the player stays inside this trigger.
/// </summary>
public class Stop_Script : MonoBehaviour
{
	public bool f_Park;

	// Use this for initialization
	void Start ()
	{
		f_Park = false;
	}

	/// <summary>
	/// OnTriggerStay keeps setting the flag each physics step while the player is inside;
	/// OnTriggerExit clears it.
	/// </summary>
	void OnTriggerStay (Collider col)
	{
		if (col.gameObject.tag == "Player") {
			f_Park = true;
		}
	}

	void OnTriggerExit (Collider col)
	{
		if (col.gameObject.tag == "Player") {
			f_Park = false;
		}
	}
	// Update is called once per frame
	void Update ()
	{
	
	}
}

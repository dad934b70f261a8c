using UnityEngine;
/// <summary>
/// B_Park mirrors f_Park for a second trigger zone, true only while the player is inside it.
/// </summary>
public class Stop_Script2 : MonoBehaviour
{
	public	bool B_Park;

	// Use this for initialization
	void Start ()
	{
		B_Park = false;
	}
	/// <summary>
	/// Raised every physics step while the player stays inside and cleared on exit.
	/// </summary>
	void OnTriggerStay (Collider col)
	{
		if (col.gameObject.tag == "Player") {
					B_Park = true;
				}

	}
	void OnTriggerExit (Collider col)
	{
		if (col.gameObject.tag == "Player") {
			B_Park = false;
		}
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}

using UnityEngine;
/// <summary>
/// Switches the linked signal to red when the player enters this trigger.
/// </summary>
public class Red_Light_On : MonoBehaviour
{
	public Trafic_Signel_New Red_LIGHT;
	// Use this for initialization
	void Start ()
	{
	
	}

	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "Player") {
			Red_LIGHT.REd_On ();
		}
	}
	// Update is called once per frame
	void Update ()
	{
	
	}
}

/*
 * When a Player-tagged collider enters, freezes its Rigidbody completely and activates the first
 * entry of Camera_is.
 */
using UnityEngine;

public class Camera_Active : MonoBehaviour {
	public GameObject[] Camera_is ;
	void Start () {
		
	}
	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "Player")
		{	
			col.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeAll;
			Camera_is[0].SetActive(true);
		}
	}
	void Update () {
	}
}

/*
 * Deactivates its own GameObject four seconds after Start runs.
 */
using UnityEngine;

public class Deactive : MonoBehaviour {
	void Start () {
		Invoke ("Deactive_now", 4f);
	}
	void Deactive_now(){
		gameObject .SetActive(false);
	}
	void Update () {
		
	}
}

/*
 * Each time it is enabled, deactivates its own GameObject 1.5 seconds later.
 */
using UnityEngine;

public class Destor_Imgae : MonoBehaviour {
	void Start () {
	}
	void OnEnable(){
		Invoke ("Deactive", 1.5f);
	}
	void Deactive(){
		gameObject .SetActive(false);
	}
	void Update () {
	}
}

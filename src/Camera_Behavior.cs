/*
 * Five seconds after Start, hides an object tagged Image_Behavior if one is found, then
 * deactivates this object.
 */
using UnityEngine;

public class Camera_Behavior : MonoBehaviour {
	void Start () {
		Invoke ("Camera_In_Active", 5f);
	}
	void Camera_In_Active(){
		if(GameObject.FindGameObjectWithTag("Image_Behavior") != null){
			GameObject.FindGameObjectWithTag("Image_Behavior").SetActive(false);
		}
		gameObject.SetActive (false);
	}
	void Update () {
		
	}
}

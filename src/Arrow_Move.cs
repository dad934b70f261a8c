/*
 * Alternates Up and Down through Invoke, moving the transform down then up by a step scaled by
 * deltaTime at each call.
 */
using UnityEngine;
using UnityEngine.UI;
public class Arrow_Move : MonoBehaviour {
	float up_is, Down_is;
	void Start () {
		Down_is=103;
		up_is=103.5f;
		Up();
	}
	void Up(){
		print("up..........");
		transform.position +=Vector3.down *Time.deltaTime /10;
		Invoke ("Down", 1f);
	}
	void Down(){
		print("Down..........");
		transform.position +=-Vector3.down *Time.deltaTime /10;
		Invoke ("Up", 0.5f);
	}

void Update () {
	}
}

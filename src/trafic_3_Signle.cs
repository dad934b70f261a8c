/*
 * Shows one of three signal objects at a time. Start clears them all and shows S_Light[0] after
 * half a second. The first time a "Player"-tagged collider is inside the trigger while S_Light[0]
 * is active, Once is cleared.
 */
using UnityEngine;

public class trafic_3_Signle : MonoBehaviour {

	public GameObject[] S_Light;

	[SerializeField]bool Once;
	public GameObject Red_Sig_Cube,fifty_Minus;

	void Start () {

		S_Lights_off ();
		Once = true;
		Invoke ("RED", 0.5f);
	}



	public void RED(){
		S_Lights_off ();
		S_Light [0].SetActive (true);
	}

	public void yellow(){
		S_Lights_off ();
		S_Light [1].SetActive (true);
	}

	public void Green(){
		S_Lights_off ();
		S_Light [2].SetActive (true);
	}

			void OnTriggerStay(Collider col)
			{
				if (col.gameObject.tag == "Player") {
					if (S_Light [0].activeInHierarchy && Once) {
						Once = false;
						if (fifty_Minus != null) {
						}
					} else if (col.gameObject.tag == "Player") {
						if (S_Light [0].activeInHierarchy && Once) {
							Once = false;
						}
					}

				}
			}


	void Update(){

	}







	/// <summary>
	/// Each colour setter calls this first, so at most one signal object is active.
	/// </summary>
	public void S_Lights_off(){
		for (int i = 0; i < S_Light.Length; i++) {
			S_Light [i].SetActive (false);
		}
	}

}

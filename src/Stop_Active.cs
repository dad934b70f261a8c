using UnityEngine;

public class Stop_Active : MonoBehaviour
{

	// Use this for initialization
	void Start ()
    {
        Active_false();
	}
	 void Active()
    {
        this.gameObject.SetActive(true);
    }
    void Active_false()
    {
        this.gameObject.SetActive(false);
        // Invoke finds Active by its name, so renaming Active stops the reactivation.
        Invoke("Active",10.0f);
    }
	// Update is called once per frame
	void Update ()
    {

	}
}

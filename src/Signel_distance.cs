using UnityEngine;

/// <summary>
/// Both methods are empty, so this component currently does nothing.
/// </summary>
public class Signel_distance : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
}

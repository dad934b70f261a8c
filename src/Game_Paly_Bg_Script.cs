/*
 * Keeps one menu music object across scene loads, using a static flag to destroy later copies in
 * Start, and destroys itself once the RCC Game_Level scene is loaded.
 */
using UnityEngine;

public class Game_Paly_Bg_Script : MonoBehaviour {

	public AudioSource audio;
	public static bool  Instance;

	void Awake()
	{
		audio = GameObject.FindGameObjectWithTag ("Menu_sound").GetComponent<AudioSource> ();
	}

	// Use this for initialization
	void Start () {
	
		if (Instance) 
		{
			DestroyImmediate (this.gameObject);
			return;
		}
		audio.Play ();
		Instance = true;
	}

	// Update is called once per frame
	void Update () {
		if(Application.loadedLevelName != "RCC Game_Level")
		{
			DontDestroyOnLoad (this.gameObject);
		}
		else
			DestroyImmediate (this.gameObject);
		
	}
	
}

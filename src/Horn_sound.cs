/*
 * Plays a horn or accident sound through one AudioSource, with Horn tracking whether it is on.
 */
using UnityEngine;
using UnityEngine.UI;
public class Horn_sound : MonoBehaviour {

	public bool Horn;
	public AudioSource aduio;
	public AudioClip Audio_clip_Horn;
	public static Horn_sound Horn_sound_obj;
	// Use this for initialization
	void Start ()
	{
		Horn_sound_obj = this;
		Horn = false;	
	}

	public void Accident_sound()
	{
		aduio.volume = 1;
		Horn = true;
		aduio.Play ();

	}

	/// <summary>
	/// Toggles the horn; a second call mutes it with volume 0 without stopping playback.
	/// </summary>
	public void Horn_Call()
	{
		if(Horn == false)
		{

			aduio.volume = 1;
			Horn = true;
			aduio.Play ();
		}
		else if(Horn == true)
		{
			aduio.volume = 0;
			Horn = false;
		}
	}

	public void Poitner_Down()
	{
		Horn = true;
	}

	public void Pointer_up()
	{
		Horn = false;
	}

	void Update () 
	{
	}
}

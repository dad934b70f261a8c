/*
 * Sets the skybox, the directional light intensity, the ambient intensity and which of five child
 * particle objects are active, from the "Free_mode" and "Level_is" PlayerPrefs values. Awake
 * applies night defaults and binds Particle_Sys to the first five children. Start turns every
 * particle off, then lets the branch for the stored level override light, skybox and particles.
 * Levels with no branch keep the night skybox and zero light from Awake.
 */
using UnityEngine;
public class Camera_Envirorment : MonoBehaviour {
	public GameObject  Directional_light;
	[SerializeField]
	Transform []  Particle_Sys;
	public Material Night;
	public Material Night_Snow;
	public Material Snow;
	public Material could;

	void Awake(){
		RenderSettings.skybox = Night;
		Directional_light.GetComponent<Light>().intensity = 0;
		// The count is fixed: the object needs at least five children and Particle_Sys at least
		// five serialized slots.
		for(int i =0; i <5; i++){
			Particle_Sys[i] = gameObject.transform.GetChild (i);
		}
	}
	void Start () {
		// Runs before the level checks so only the particle a level branch switches on ends up
		// active.
		All_Particle_false ();
		if(PlayerPrefs.GetInt ("Free_mode") == 1  ){
			Directional_light.GetComponent<Light>().intensity = 0;
			RenderSettings.skybox = Night;
		}
		if(PlayerPrefs.GetInt("Level_is") == 5){	//For Snow
			Particle_Sys[2].gameObject.SetActive(true);
			Directional_light.GetComponent<Light>().intensity = 0.2f;
			RenderSettings.skybox = could;
		}
		if(PlayerPrefs.GetInt("Level_is") == 1 ||PlayerPrefs.GetInt("Level_is") == 2 ||PlayerPrefs.GetInt("Level_is") == 3  ){ //For super speed , Rain , Sand Storm
			Directional_light.GetComponent<Light>().intensity = 0.5f;
			RenderSettings.skybox = could;
		}
		if(PlayerPrefs.GetInt("Level_is") == 4){	//For Fog
			Directional_light.GetComponent<Light>().intensity = 0;
			RenderSettings.skybox = could;
		}
		if(PlayerPrefs.GetInt("Level_is") == 6 ||PlayerPrefs.GetInt("Level_is") ==8 ){	//For Sky way and Flyover
			Particle_Sys[0].gameObject.SetActive(true);
			Directional_light.GetComponent<Light>().intensity = 0;
			RenderSettings.skybox = could;
		}
		if(PlayerPrefs.GetInt("Level_is") == 7){	//For Ruind Skyway

			Directional_light.GetComponent<Light>().intensity = 0;
			Particle_Sys[2].gameObject.SetActive(true);
			RenderSettings.skybox = Night;
			// Only levels 7, 9 and 10 set ambient intensity; every other level leaves the scene's
			// existing value.
			RenderSettings.ambientIntensity = 0.3f;
		}	
		if(PlayerPrefs.GetInt("Level_is") == 9){

			Directional_light.GetComponent<Light>().intensity = 0;
			Particle_Sys[0].gameObject.SetActive(true);
			RenderSettings.skybox = Night;
			RenderSettings.ambientIntensity = 0.3f;
		}
		if(PlayerPrefs.GetInt("Level_is") == 10){

			Directional_light.GetComponent<Light>().intensity = 0;
			Particle_Sys[0].gameObject.SetActive(true);
			RenderSettings.skybox = Night;
			RenderSettings.ambientIntensity = 0.3f;
		}
	}
	void All_Particle_false (){
		for (int i =0 ; i < Particle_Sys.Length ; i ++){
			Particle_Sys[i].gameObject.SetActive(false);
		}
	}

	void Update () {
	}
}

/*
 * Chooses at scene start which traffic groups are shown, reading saved PlayerPrefs values. Start
 * first switches every group off, then checks race level, free mode and level number in that
 * order, so the first matching setting wins.
 */
using UnityEngine;
public class Traffic_handler : MonoBehaviour {
	public GameObject[] Level_5_traffic;
	public GameObject Parent_Traffic;
	// Use this for initialization
	void Start () {
		Level_5_traffic_False();
		if(PlayerPrefs.GetInt("Rac_Level_is") != 0)
		{
			Level_5_traffic_False();
			Parent_Traffic.SetActive(false);
		}else
		if(PlayerPrefs.GetInt("Free_mode") == 1)
		{
			Parent_Traffic.SetActive(true);
			Level_5_traffic[5].SetActive(true);
			Level_5_traffic[0].SetActive(true);
			Level_5_traffic[1].SetActive(true);
			Level_5_traffic[2].SetActive(true);
			Level_5_traffic[3].SetActive(true);
		}else
		if(PlayerPrefs.GetInt("Level_is") == 4)
		{
			// Levels 4 to 9 map to element Level_is minus 4, e.g. level 6 enables element 2; the
			// parent object is left in its scene state on these paths.
			Level_5_traffic[0].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("Level_is") == 5)
		{
			Level_5_traffic[1].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("Level_is") == 6)
		{
			Level_5_traffic[2].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("Level_is") == 7)
		{
			Level_5_traffic[3].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("Level_is") == 8)
		{
			Level_5_traffic[4].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("Level_is") == 9)
		{
			Level_5_traffic[5].SetActive(true);
		}else
		{
			Parent_Traffic.SetActive(true);
		}
	}
	void Level_5_traffic_False()
	{
		for (int j = 0; j < Level_5_traffic.Length; j++)
			Level_5_traffic [j].SetActive (false);
	}
	// Update is called once per frame
	void Update () {
	
	}
}

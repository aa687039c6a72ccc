/*
 * Shows the background that matches the played location on the mission-end screen. Start compares
 * Stuff.location with entries of Mission_Selector_Infinite.level_scenes and activates one of five
 * objects while disabling the other four.
 */
using UnityEngine;

[System.Serializable]
public class mission_end_texture_load : MonoBehaviour {
	
	// ===================
	
	public GameObject airbase;
	public GameObject alley;
	public GameObject futurecity;
	public GameObject ruinedcity;
	public GameObject walledcity;
	
	// ===================
	// ===================
	
	public void Start() {
		
		var location_check = Stuff.location;
		
		// The index mapping is 0 airbase, 1 walledcity, 2 alley, 3 ruinedcity and 4 futurecity. A
		// location matching none of these five entries leaves all five objects in their scene
		// state.
		if (location_check==Mission_Selector_Infinite.level_scenes[0]) {
			airbase.SetActive(true);
			alley.SetActive(false);
			futurecity.SetActive(false);
			ruinedcity.SetActive(false);
			walledcity.SetActive(false);
		}
		else if (location_check==Mission_Selector_Infinite.level_scenes[2]) {
			airbase.SetActive(false);
			alley.SetActive(true);
			futurecity.SetActive(false);
			ruinedcity.SetActive(false);
			walledcity.SetActive(false);
		}
		else if (location_check==Mission_Selector_Infinite.level_scenes[4]) {
			airbase.SetActive(false);
			alley.SetActive(false);
			futurecity.SetActive(true);
			ruinedcity.SetActive(false);
			walledcity.SetActive(false);
		}
		else if (location_check==Mission_Selector_Infinite.level_scenes[3]) {
			airbase.SetActive(false);
			alley.SetActive(false);
			futurecity.SetActive(false);
			ruinedcity.SetActive(true);
			walledcity.SetActive(false);
		}
		else if (location_check==Mission_Selector_Infinite.level_scenes[1]) {
			airbase.SetActive(false);
			alley.SetActive(false);
			futurecity.SetActive(false);
			ruinedcity.SetActive(false);
			walledcity.SetActive(true);
		}
		
	}
}

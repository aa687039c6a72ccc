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
		
		if (location_check=="airbase") {
			airbase.SetActive(true);
			alley.SetActive(false);
			futurecity.SetActive(false);
			ruinedcity.SetActive(false);
			walledcity.SetActive(false);
		}
		else if (location_check=="alley") {
			airbase.SetActive(false);
			alley.SetActive(true);
			futurecity.SetActive(false);
			ruinedcity.SetActive(false);
			walledcity.SetActive(false);
		}
		else if (location_check=="future_city") {
			airbase.SetActive(false);
			alley.SetActive(false);
			futurecity.SetActive(true);
			ruinedcity.SetActive(false);
			walledcity.SetActive(false);
		}
		else if (location_check=="ruined_city") {
			airbase.SetActive(false);
			alley.SetActive(false);
			futurecity.SetActive(false);
			ruinedcity.SetActive(true);
			walledcity.SetActive(false);
		}
		else if (location_check=="walled_city") {
			airbase.SetActive(false);
			alley.SetActive(false);
			futurecity.SetActive(false);
			ruinedcity.SetActive(false);
			walledcity.SetActive(true);
		}
		
	}
}

/*
 * Click handler that marks button_missionlog as the current button and raises the switch and
 * mission-check flags in Stuff.
 */
using UnityEngine;

[System.Serializable]
public class return_to_missionlog : MonoBehaviour {
	
	public void OnClick() {
		
		Stuff.current_button = "button_missionlog";
		Stuff.switched_button = true;
		Stuff.check_missions = true;
		
	}
}

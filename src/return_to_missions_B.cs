/*
 * Click handler that marks button_missions_B as the current button and raises the switch and
 * mission-check flags in Stuff.
 */
using UnityEngine;

[System.Serializable]
public class return_to_missions_B : MonoBehaviour {
	
	public void OnClick() {
		
		Stuff.current_button = "button_missions_B";
		Stuff.switched_button = true;
		Stuff.check_missions = true;
		
	}
}

/*
 * Sets Stuff.out_of_ammo every frame from the label on the same object: true while the label reads
 * exactly 0/0 or 0, and false otherwise.
 */
using UnityEngine;

[System.Serializable]
public class radio_outofammo_OLD_ES1 : MonoBehaviour {
	
	// ===================
	
	public UILabel label;
	
	// ===================
	
	public void Start() {
		
		label = (UILabel)GetComponent(typeof(UILabel));
	}
	
	// ===================
	
	public void Update() {
		
		if (label.text=="0/0" || label.text=="0") {
			
			Stuff.out_of_ammo = true;
			
		}
		else {
			
			Stuff.out_of_ammo = false;
		}
	}
}

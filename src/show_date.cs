/*
 * Writes the local date into the label on the same object once, at Start, as month/day/year.
 */
using UnityEngine;

[System.Serializable]
public class show_date : MonoBehaviour {
	
	// ===================
	
	public string current_date;
	public UILabel date_label;
	
	// ===================
	
	public void Awake() {
		
		date_label = (UILabel)GetComponent(typeof(UILabel));
	}
	// ===================
	
	public void Start() {
		
		// In a .NET custom format the slash is replaced by the current culture's date separator,
		// so the text may not show slashes.
		current_date = System.DateTime.Now.ToString("MM/dd/yyyy");
		
		date_label.text = "" + current_date;
	}
}

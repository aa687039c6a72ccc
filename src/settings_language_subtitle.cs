/*
 * Shows (Language) in the label whenever the current language code is not EN, and rechecks every
 * 1.5 seconds after a 0.3 second delay.
 */
using UnityEngine;

[System.Serializable]
public class settings_language_subtitle : MonoBehaviour {
	
	// ===================
	
	public UILabel label;
	public string current_language;
	
	// ===================
	
	public void Awake() {
		
		// The label is fetched in Awake so it exists before Start schedules the repeating check.
		label = (UILabel)GetComponent(typeof(UILabel));
	}
	// ===================
	
	public void Start() {
		
		InvokeRepeating("DisplayLanguage", 0.3f, 1.5f);
	}
	
	// ===================
	
	public void DisplayLanguage() {
		
		current_language = "" + Language.CurrentLanguage();
		
		if (current_language != "EN") label.text = "(Language)";
		else label.text = "";
	}
}

/*
 * Loads the saved look sensitivity from PlayerPrefs key look_pref into the slider, defaulting to
 * 0.75, and saves the slider value back to that key on click.
 */
using UnityEngine;

[System.Serializable]
public class settings_looksens_slider : MonoBehaviour {
	
	// ===================
	
	public UISlider slider;

	// ===================
	
	public void Start() {
		
		if (PlayerPrefs.HasKey("look_pref")) slider.sliderValue = PlayerPrefs.GetFloat("look_pref");
		else slider.sliderValue = 0.75f;
	}
	// ===================
	
	public void OnClick() {
		
		// The value is written only when OnClick fires, so slider changes without a click are not
		// saved.
		PlayerPrefs.SetFloat("look_pref", slider.sliderValue);
	}
}

/*
 * Keeps the mission-select preview in step with Stuff. Start shows the current location's sprite
 * and difficulty, then FreqInvoke polls every 0.2 seconds. It swaps the sprite only when
 * Stuff.location changes, but repaints the three difficulty skulls on every tick.
 */
using UnityEngine;

[System.Serializable]
public class mission_select_texture_load : MonoBehaviour {
	
	// ===================
	
	public UISprite level_sprite;
	
	public string last_location;
	public int last_difficulty;
	
	public UISprite skull1;
	public UISprite skull2;
	public UISprite skull3;
	
	
	// ===================
	
	public void Start() {

		last_location = Stuff.location;
		SelectScreen();
		
		last_difficulty = Stuff.difficulty;
		DifficultyMeter();
		
		InvokeRepeating("FreqInvoke", 0.1f, 0.2f);
	}
	
	// ===================
	
	public void FreqInvoke() {
		
		if (last_location != Stuff.location) {
			last_location = Stuff.location;
			SelectScreen(); 
		}
		
		DifficultyMeter();
		
	}
	
	
	// ===================
	
	public void SelectScreen() {
		
		// The location string itself is used as the sprite name, so each location needs a sprite
		// of the same name in the atlas.
		level_sprite.spriteName = Stuff.location;
		
	}
	
	// ===================
	
	public void DifficultyMeter() {
		
		var diff = Stuff.difficulty;
		
		// Difficulty 0 lights one blue skull, 1 lights two orange skulls and 2 lights all three
		// red; unlit skulls are translucent black. Other values leave the colours as they were,
		// and a BOSS mission forces all three red.
		if (diff==0) {
			
			skull1.color = new Color32(0,180,255,255);
			skull2.color = new Color32(0,0,0,150);
			skull3.color = new Color32(0,0,0,150);
		}
		else if (diff==1) {
			
			skull1.color = new Color32(255,129,15,255);
			skull2.color = new Color32(255,129,15,255);
			skull3.color = new Color32(0,0,0,150);
		}
		else if (diff==2) {
			
			skull1.color = new Color32(255,20,20,255);
			skull2.color = new Color32(255,20,20,255);
			skull3.color = new Color32(255,20,20,255);
		}
		
		if (Stuff.mission_type=="BOSS") {
			
			skull1.color = new Color32(255,20,20,255);
			skull2.color = new Color32(255,20,20,255);
			skull3.color = new Color32(255,20,20,255);
		}
	}
}

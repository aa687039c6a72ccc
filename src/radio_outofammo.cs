/*
 * Watches the ammo label on its own object every quarter second, starting after 4 seconds. An
 * empty reading either triggers an automatic ammo purchase, pressing and then releasing the buy
 * button's scale effect, or sets Stuff.out_of_ammo. In the second case it plays a click at most
 * four times until ammo returns.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class radio_outofammo : MonoBehaviour {
	
	// ===================
	
	public UILabel label;
	public int click_played_count;
	
	public UIButtonScale buyammo_scale;
	public buy_ammo_ingame buyammo_script;

	// ===================
	
	public void Start() {
		
		label = (UILabel)GetComponent(typeof(UILabel));
		InvokeRepeating("CheckAmmo", 4, 0.25f);
	}
	
	// ===================
	
	public void CheckAmmo() {
		
		// Only the exact texts 0/0 or 0 count as empty.
		if (label.text=="0/0" || label.text=="0") {
			
			if (Stuff.auto_buyammo) {
				
				buyammo_scale.OnPress(true);
				buyammo_script.OnClick();
				
				StartCoroutine(Reset_Scale());
				
			}
			else {
				
				Stuff.out_of_ammo = true;
				
				if (click_played_count<4) {
					audio.Play();
					click_played_count = click_played_count + 1;
				}
			}
			
		}
		else {
			
			Stuff.out_of_ammo = false;
			// Refilled ammo clears both the flag and the click counter, so the next time ammo runs
			// out the click can play four times again.
			click_played_count = 0;
		}
		
	}
	// ===================
	
	public IEnumerator Reset_Scale() {
		
		yield return new WaitForSeconds(0.2f);
		buyammo_scale.OnPress(false);
	}
}

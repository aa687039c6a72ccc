/*
 * Plays the money background animation and a sound whenever the totals in
 * Stuff.mg_player_array[10] (money) or [11] (gold) rise. Start takes a snapshot of both totals,
 * and Update compares against them each frame.
 */
using UnityEngine;

[System.Serializable]
public class money_gold_earn_animator : MonoBehaviour {
	
	// ===================
	
	public GameObject money_background;
	
	public int current_money;
	public int current_gold;
	
	// ===================
	
	public void Start() {
		 
		current_money = Stuff.mg_player_array[10];
		current_gold = Stuff.mg_player_array[11];
	}
	// ===================
	
	public void Update() {
		
		if (Stuff.mg_player_array[10] > current_money ) { 
			
			current_money = Stuff.mg_player_array[10];
			money_background.animation.Play();
			PlaySound();
		}
		else current_money = Stuff.mg_player_array[10];
		if (Stuff.mg_player_array[11] > current_gold ) { 
			
			current_gold = Stuff.mg_player_array[11];
			money_background.animation.Play();
			PlaySound();
		}
		else current_gold = Stuff.mg_player_array[11];
		
	}
	// ===================
	// ===================
	
	public void PlaySound() {
		
		// The sound is not restarted while it is already playing, so money and gold rising in the
		// same frame play it only once.
		if (!audio.isPlaying) audio.Play();
	}
}

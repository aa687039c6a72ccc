/*
 * Builds a localized description string for each mission location and turns the map's location
 * markers on or off. CreateDescription fills decription_mission_a, decription_mission_b and
 * decription_mission_all for indices 0 to total_location_amount - 1. It uses clear_type_mission,
 * type_mission and Stuff.random_difficulties_SAVED, and draws random picks among localized
 * sentence variants. DisplayMissions draws a shuffled pattern of shown and hidden slots based on
 * Stuff.player_level and sets the easy and hard flags from it. It then opens or blocks locations 4
 * to 7 and activates the shown locations, their icon animations and their mission text.
 */
using UnityEngine;
using System.Collections;

public partial class _Mission_Generator : MonoBehaviour {
	
	public virtual void CreateDescription () {
		
		// The counter is reset here, so each call rebuilds every description from index 0.
		descript_count = 0;
		while (descript_count < total_location_amount) {
		
		// A mission type with no matching case leaves temp_clear_type with the value from the
		// previous location, or its earlier value on the first pass.
		switch (clear_type_mission[descript_count]) {
			
			case "SNIPER":
				temp_clear_type = Language.Get("MISSION_DESCRIP_TARGET_SNIPER");
			break;
			case "VEHICLE":
				temp_clear_type = Language.Get("MISSION_DESCRIP_TARGET_TANK");
			break;
			case "AIRCRAFT":
				temp_clear_type = Language.Get("MISSION_DESCRIP_TARGET_AIRCRAFT");
			break;
		}
		
		// The sentence tables are refetched on every pass because the clear lines append the
		// current temp_clear_type.
		descript_location_sentence[0] = Language.Get("MISSION_DESCRIP_LOCATION_0");
		descript_location_sentence[1] = Language.Get("MISSION_DESCRIP_LOCATION_1");
		descript_location_sentence[2] = Language.Get("MISSION_DESCRIP_LOCATION_2");
		
		// descript mission
		descript_type_wave[0] = Language.Get("MISSION_DESCRIP_WAVE_0");
		descript_type_wave[1] = Language.Get("MISSION_DESCRIP_WAVE_1");
		descript_type_wave[2] = Language.Get("MISSION_DESCRIP_WAVE_2");
		
		descript_type_time[0] = Language.Get("MISSION_DESCRIP_TIME_0");
		descript_type_time[1] = Language.Get("MISSION_DESCRIP_TIME_1");
		descript_type_time[2] = Language.Get("MISSION_DESCRIP_TIME_2");
		
		descript_type_clear[0] = Language.Get("MISSION_DESCRIP_CLEAR_0") + "  " + temp_clear_type;
		descript_type_clear[1] = Language.Get("MISSION_DESCRIP_CLEAR_1") + "  " + temp_clear_type;
		descript_type_clear[2] = Language.Get("MISSION_DESCRIP_CLEAR_2") + "  " + temp_clear_type;

		descript_type_defend[0] = Language.Get("MISSION_DESCRIP_DEFEND_0");
		descript_type_defend[1] = Language.Get("MISSION_DESCRIP_DEFEND_1");
		descript_type_defend[2] = Language.Get("MISSION_DESCRIP_DEFEND_2");		
		
		// The integer Random.Range excludes its upper bound, so Random.Range(0,3) picks variant 0,
		// 1 or 2.
		decription_mission_a[descript_count] = descript_location_sentence[Random.Range(0,3)];
		
		// Types with no case here, including BOSS, do not write decription_mission_b on this pass.
		switch (type_mission[descript_count]) {
			 
			case "WAVE":
			decription_mission_b[descript_count] = descript_type_wave[Random.Range(0,3)];
			break;

			case "TIME":
			decription_mission_b[descript_count] = descript_type_time[Random.Range(0,3)];
			break;

			case "CLEAR":
			decription_mission_b[descript_count] = descript_type_clear[Random.Range(0,3)];
			break;
			
			case "DEFEND":
			decription_mission_b[descript_count] = descript_type_defend[Random.Range(0,3)];
			break;		
			
		}
		
		// difficulty note
		descript_difficulty[0] = Language.Get("MISSION_DESCRIP_DIFFICULTY_0");
		descript_difficulty[1] = Language.Get("MISSION_DESCRIP_DIFFICULTY_1");
		descript_difficulty[2] = Language.Get("MISSION_DESCRIP_DIFFICULTY_2");
		descript_difficulty[3] = Language.Get("MISSION_DESCRIP_DIFFICULTY_3");
		descript_difficulty[4] = Language.Get("MISSION_DESCRIP_DIFFICULTY_4");
		
		// BOSS locations skip the difficulty text and always get the warning plus the
		// boss-approach subtitle.
		if (type_mission[descript_count] == "BOSS") {
			
			decription_mission_all[descript_count] = (Language.Get("SUBTITLE_ALERT_WARNING") + "  " + Language.Get("SUBTITLE_APPROACH_BOSS"));
		
		} else {

		switch (Stuff.random_difficulties_SAVED[descript_count]) {
			 
			case 0:
			decription_mission_all[descript_count] = (decription_mission_b[descript_count] + "  " + descript_difficulty[Random.Range(0,2)]);
			break;

			case 1:
				// Random.Range(0,2) is a coin flip between 0 and 1.
				med_description_select = Random.Range(0,2);
				if (med_description_select == 0) {
			decription_mission_all[descript_count] = (decription_mission_a[descript_count] + "  " + decription_mission_b[descript_count]);
				} else {
			decription_mission_all[descript_count] = (decription_mission_b[descript_count] + "  " + descript_difficulty[2]);			
				}
			
			break;

			case 2:
			decription_mission_all[descript_count] = (decription_mission_a[descript_count] + "  " + decription_mission_b[descript_count] + "  " + descript_difficulty[Random.Range(3,5)]);
			break;
			
			default:
			decription_mission_all[descript_count] = (decription_mission_a[descript_count] + "  " + decription_mission_b[descript_count]);
			break;
		}
		
		}
		
		descript_count = descript_count + 1;
		}
	}
	
	/// <summary>
	/// In mission_shown, 0 hides a slot and 1 or 2 shows it. The array length, from 4 up to 7, sets
	/// how many location indices the final loop manages.
	/// </summary>
	public virtual void DisplayMissions () {
	// DISPLAY MISSIONS LOGIC
		
		if (Stuff.player_level <= 1) 
			mission_shown = new int[] {0,0,1,1};
		if (Stuff.player_level >= 2 && Stuff.player_level <= 5) 
			mission_shown = new int[] {0,0,1,2};
		if (Stuff.player_level >= 6 && Stuff.player_level <= 9) 
			mission_shown = new int[] {0,0,1,1,2};
		if (Stuff.player_level >= 10 && Stuff.player_level <= 12) 
			mission_shown = new int[] {0,0,1,1,1,2};
		if (Stuff.player_level >= 13)
			mission_shown = new int[] {0,0,1,1,1,1,2};
		
		// Shuffling puts the fixed counts of 0, 1 and 2 into random slots. For example, at level 3
		// the two visible slots land on random indices among 0 to 3.
		RandFuncs.Shuffle(mission_shown);
		
		// The flags are only ever set true here, from mission_difficulty at slots whose value is
		// 1. Slots holding 2 never affect them.
		for (var i = 0; i <  mission_shown.Length; i++) {
			if (mission_shown[i] == 1) {
				if (mission_difficulty[i]  == 0) {
					easy_mission_on = true;
				}
				if (mission_difficulty[i]  == 2) {
					hard_mission_on = true;
				}
			}
		}
		
		// The final loop only covers indices below mission_shown.Length. At levels 4–5 the array
		// has 4 slots, so location 4 must be switched on here. Locations 5 and 6 follow the same
		// rule at levels 8–9 and 10–12; below those levels an equip unlock switches them on here too.
		if (Stuff.player_level >= 4 || Stuff.equip[56] == 55) {
		location_4_blocker.SetActive(false);
		if (Stuff.player_level <= 5) 
		locations[4].SetActive(true);
		}
		else {
		locations[4].SetActive(false);
		location_4_blocker.SetActive(true);
		}
		if (Stuff.player_level >= 8 || Stuff.equip[57] == 55) {
		location_5_blocker.SetActive(false);
		if (Stuff.player_level <= 9) 
		locations[5].SetActive(true);
		}
		else {
		locations[5].SetActive(false);
		location_5_blocker.SetActive(true);
		}
		
		if (Stuff.player_level >= 12 || Stuff.equip[58] == 55) {
		location_6_blocker.SetActive(false);
		if (Stuff.player_level <= 12) 
			locations[6].SetActive(true);
		}
		else {
			locations[6].SetActive(false);
			location_6_blocker.SetActive(true);
		}
		CheckLocation7();
		
			
		// The loop runs after the unlock checks, so for indices below the array length it
		// overrides their SetActive calls. Index 7 is never reached, because the longest array has
		// 7 entries.
		for (var i3 = 0; i3 < (mission_shown.Length); i3++) {
			if ((mission_shown[i3] == 1) || (mission_shown[i3] == 2)) {
				locations[i3].SetActive(true);
				mapicon[i3].animation.Play();
				location_missionselector[i3].LocationMissionText(i3);
			}
			else {
				locations[i3].SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Location 7 opens at level 15 or when equip slot 59 holds 55, 26 or 25. Otherwise it is
	/// hidden behind its blocker.
	/// </summary>
	public virtual void CheckLocation7 () {
		if (Stuff.player_level >= 15 || Stuff.equip[59] == 55 || Stuff.equip[59] == 26 || Stuff.equip[59] == 25) {
			locations[7].SetActive(true);
			location_7_blocker.SetActive(false);
		}
		else {
			locations[7].SetActive(false);
			location_7_blocker.SetActive(true);
		}
	}
}

/*
 * Builds the mission board as a coroutine. GenerateDifficulty and SelectMissionType run first for
 * each location, and tank skins are rolled as 0 or 1. After a short pause, RegularMission runs for
 * each location and BossMission runs once. CreateDescription then writes decription_mission_all
 * from type_mission, clear_type_mission and Stuff.random_difficulties_SAVED. Last, DisplayMissions
 * uses mission_shown and mission_difficulty to decide which location objects are active. All of
 * these share per-location arrays indexed from 0 to total_location_amount - 1.
 */
using UnityEngine;
using System.Collections;

public partial class The_Mission_Generator : _Mission_Generator {
	
	// Use this for initialization
	public IEnumerator Start () {
		GenerateDifficulty ();
	
		// Picks out a mission appropriate for each location, based on mission specifications
		for (var i = 0; i < total_location_amount; i++) {

			SelectMissionType(i);
		}

		// Randomize tank skins
		for (tank_int = 0; tank_int < total_location_amount; tank_int++)
			tank_template[tank_int] = Random.Range(0, 2);

		// Everything below runs at least a quarter second after Start yields, so the missions,
		// descriptions and map display are filled in on a later frame.
		yield return new WaitForSeconds(0.25f);

		for (var a = 0; a < total_location_amount; a++) {

			RegularMission(a);
		}

		BossMission();

		// Creates the mission descriptions
		CreateDescription ();

		// Displays the missions on the map
		DisplayMissions ();
	}
	
	public void CreateDescription () {
	
		descript_count = 0;
		
		while (descript_count < total_location_amount) {
		
			// A clear target other than these three leaves temp_clear_type holding the previous
			// location's value, and that value is appended to every CLEAR sentence built below.
			switch (clear_type_mission [descript_count]) {
				case "SNIPER": temp_clear_type = Language.Get ("MISSION_DESCRIP_TARGET_SNIPER"); break;
				case "VEHICLE": temp_clear_type = Language.Get ("MISSION_DESCRIP_TARGET_TANK"); break;
				case "AIRCRAFT": temp_clear_type = Language.Get ("MISSION_DESCRIP_TARGET_AIRCRAFT"); break; }
		
			descript_location_sentence[0] = Language.Get ("MISSION_DESCRIP_LOCATION_0");
			descript_location_sentence[1] = Language.Get ("MISSION_DESCRIP_LOCATION_1");
			descript_location_sentence[2] = Language.Get ("MISSION_DESCRIP_LOCATION_2");
		
			descript_type_wave[0] = Language.Get ("MISSION_DESCRIP_WAVE_0");
			descript_type_wave[1] = Language.Get ("MISSION_DESCRIP_WAVE_1");
			descript_type_wave[2] = Language.Get ("MISSION_DESCRIP_WAVE_2");
		
			descript_type_time[0] = Language.Get ("MISSION_DESCRIP_TIME_0");
			descript_type_time[1] = Language.Get ("MISSION_DESCRIP_TIME_1");
			descript_type_time[2] = Language.Get ("MISSION_DESCRIP_TIME_2");
		
			descript_type_clear[0] = Language.Get ("MISSION_DESCRIP_CLEAR_0") + "  " + temp_clear_type;
			descript_type_clear[1] = Language.Get ("MISSION_DESCRIP_CLEAR_1") + "  " + temp_clear_type;
			descript_type_clear[2] = Language.Get ("MISSION_DESCRIP_CLEAR_2") + "  " + temp_clear_type;
		
			descript_type_defend[0] = Language.Get ("MISSION_DESCRIP_DEFEND_0");
			descript_type_defend[1] = Language.Get ("MISSION_DESCRIP_DEFEND_1");
			descript_type_defend[2] = Language.Get ("MISSION_DESCRIP_DEFEND_2");
		
			// Integer Random.Range excludes its upper bound, so (0, 3) picks one of the three
			// location sentences.
			decription_mission_a[descript_count] = descript_location_sentence[Random.Range (0, 3)];
		
			// Types other than these four, such as BOSS, leave
			// decription_mission_b[descript_count] with whatever it held before; BOSS gets its own
			// text below.
			switch (type_mission [descript_count]) {
				case "WAVE": decription_mission_b[descript_count] = descript_type_wave[Random.Range (0, 3)]; break;
				case "TIME": decription_mission_b[descript_count] = descript_type_time[Random.Range (0, 3)]; break;
				case "CLEAR": decription_mission_b[descript_count] = descript_type_clear[Random.Range (0, 3)]; break;
				case "DEFEND": decription_mission_b[descript_count] = descript_type_defend[Random.Range (0, 3)]; break; }
		
			descript_difficulty[0] = Language.Get ("MISSION_DESCRIP_DIFFICULTY_0");
			descript_difficulty[1] = Language.Get ("MISSION_DESCRIP_DIFFICULTY_1");
			descript_difficulty[2] = Language.Get ("MISSION_DESCRIP_DIFFICULTY_2");
			descript_difficulty[3] = Language.Get ("MISSION_DESCRIP_DIFFICULTY_3");
			descript_difficulty[4] = Language.Get ("MISSION_DESCRIP_DIFFICULTY_4");
		
			if (type_mission [descript_count] == "BOSS")
				decription_mission_all[descript_count] = Language.Get ("SUBTITLE_ALERT_WARNING") + "  " + Language.Get ("SUBTITLE_APPROACH_BOSS");
			else {

				// Saved difficulty 0 gives b plus difficulty text 0 or 1. Difficulty 1 flips a
				// coin between a + b and b + difficulty text 2. Difficulty 2 gives a + b plus text
				// 3 or 4, since Random.Range(3, 5) yields only 3 or 4. Any other value gives a +
				// b.
				switch (Stuff.random_difficulties_SAVED[descript_count]) {
			
					case 0: decription_mission_all[descript_count] = decription_mission_b[descript_count] + "  " + descript_difficulty[Random.Range (0, 2)]; break;
			
					case 1:
						med_description_select = Random.Range (0, 2);

						if (med_description_select == 0)
							decription_mission_all[descript_count] = decription_mission_a[descript_count] + "  " + decription_mission_b[descript_count];
						else decription_mission_all[descript_count] = decription_mission_b[descript_count] + "  " + descript_difficulty[2];

						break;
			
					case 2: decription_mission_all[descript_count] = decription_mission_a[descript_count] + "  " + decription_mission_b[descript_count] + "  " + descript_difficulty[Random.Range(3, 5)]; break;

					default: decription_mission_all[descript_count] = decription_mission_a[descript_count] + "  " + decription_mission_b[descript_count]; break; }
			}
		
 			descript_count++;
		}
	}
	
	public void DisplayMissions () {
		
		// Entries of 1 or 2 in mission_shown are visible and 0 is hidden. This pass only checks
		// entries equal to 1 for an easy (difficulty 0) or hard (difficulty 2) mission already on
		// the board.
		for (int i = 0; i < mission_shown.Length; i++) {
		
			if (mission_shown[i] == 1) {
			
				if (mission_difficulty[i] == 0)
					easy_mission_on = true;
			
				if (mission_difficulty[i] == 2)
					hard_mission_on = true;
			}
		}
		
		// A player whose mg_player_array[0] is from 1100 up to, but not including, 49500, and who
		// has no easy mission showing, gets the first hidden easy mission shown and the first
		// shown hard mission hidden. The two swaps are independent. Example: shown [1,0,1] with
		// difficulty [2,0,1] becomes [0,1,1].
		if (Stuff.mg_player_array[0] >= 1100
		 && Stuff.mg_player_array[0] < 49500
		 && !easy_mission_on) {

			for (int i = 0; i < mission_shown.Length; i++) {
			
				// Mission 1 is offer easy mission, mission 2 is to make room for one
				if (mission_shown[i] == 0 && !easy_mission_found
				 && mission_difficulty[i] == 0) {
					
					// Object is used to display easy mission if board has correct room
					mission_shown[i] = 1;
					easy_mission_found = true;
					easy_mission_on = true;
				}
			
				if (mission_shown[i] == 1 && !hard_mission_found
				 && mission_difficulty[i] == 2) {
					
					mission_shown[i] = 0;
					hard_mission_found = true;
				}
			}
		}
		
		// locations needs at least mission_shown.Length entries, because each index toggles the
		// object at the same index.
		for (int i = 0; i < mission_shown.Length; i++) {
		
			if (mission_shown[i] == 1 || mission_shown[i] == 2) {
				
				locations[i].SetActive(true);
				Debug.Log ("Displaying location: " + i);
			}
			else locations[i].SetActive (false);
		}
	}
}

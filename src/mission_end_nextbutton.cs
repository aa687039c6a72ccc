/*
 * Handles the next button on the mission-end screen. If achievements are pending, it slides the
 * mission-end panel away and brings the achievement panel into view. Otherwise it recalculates the
 * player level from total XP in Stuff.mg_player_array[0], flags whether the level rose, and loads
 * the war_map scene. Start must run first so that label_text points at the child Label before a
 * click reaches the loading branch.
 */
using UnityEngine;

[System.Serializable]
public class mission_end_nextbutton : MonoBehaviour {
	
	public int current_level;
	public UILabel label_text;
	
	public GameObject panel_missionend;
	public GameObject panel_achievement;
	
	public string[] achievement_title = new string[]{"","","",""};
	public string[] achievement_descrip = new string[]{"","","",""};
	public string[] facebook_descrip = new string[]{"","","",""};
	public int achievement_count;
	
	public UILabel title;
	
	public GameObject achievement_banner_1;
	public GameObject achievement_banner_2;
	public GameObject achievement_banner_3;
	
	public UILabel ach_title_1;
	public UILabel ach_title_2;
	public UILabel ach_title_3;
	
	public UILabel ach_descrip_1;
	public UILabel ach_descrip_2;
	public UILabel ach_descrip_3;
	
	
	// ===================
	
	public void Start() {
		// Looks up a child object named Label; if no such child exists, Find returns null and this
		// line throws.
		label_text = (UILabel)transform.Find("Label").GetComponent(typeof(UILabel));
	}
	
	// ===================
	// ===================
	
	public void OnClick() {
		Debug.Log("Clicked - mission_end_nextbutton");
		
		// The level check and the scene load run only when achievement_count is zero or below; any
		// pending achievement turns the click into a panel switch only.
		if (achievement_count>0) {
			
			// Moving the panels by local y swaps which one sits on screen: the mission-end panel
			// goes to -900 and the achievement panel to -30.
			var pos = panel_missionend.transform.localPosition;
			pos.y = -900;
			panel_missionend.transform.localPosition = pos;
			
			var pos2 = panel_achievement.transform.localPosition;
			pos2.y = -30;
			panel_achievement.transform.localPosition = pos2;
			
		}
		else {
			
			Debug.Log("Start LEVEL UP CHECK");
			
			label_text.text = Language.Get("LOAD_SCREEN_LOADING");
			
			// The old level is kept so that a rise can be detected after the thresholds below
			// overwrite Stuff.player_level.
			current_level = Stuff.player_level;
			
			// Each band includes its lower bound and excludes its upper one, so 4999 XP gives
			// level 3 and 5000 gives level 4, while 1000000 or more gives level 20.
			if (Stuff.mg_player_array[0]<500) Stuff.player_level = 1;
			else if (Stuff.mg_player_array[0]>=500 && Stuff.mg_player_array[0]<2000) Stuff.player_level = 2;
			else if (Stuff.mg_player_array[0]>=2000 && Stuff.mg_player_array[0]<5000) Stuff.player_level = 3;
			else if (Stuff.mg_player_array[0]>=5000 && Stuff.mg_player_array[0]<9000) Stuff.player_level = 4;
			else if (Stuff.mg_player_array[0]>=9000 && Stuff.mg_player_array[0]<15000) Stuff.player_level = 5;
			else if (Stuff.mg_player_array[0]>=15000 && Stuff.mg_player_array[0]<22000) Stuff.player_level = 6;
			else if (Stuff.mg_player_array[0]>=22000 && Stuff.mg_player_array[0]<30800) Stuff.player_level = 7;
			else if (Stuff.mg_player_array[0]>=30800 && Stuff.mg_player_array[0]<40000) Stuff.player_level = 8;
			else if (Stuff.mg_player_array[0]>=40000 && Stuff.mg_player_array[0]<50000) Stuff.player_level = 9;
			else if (Stuff.mg_player_array[0]>=50000 && Stuff.mg_player_array[0]<63000) Stuff.player_level = 10;
			else if (Stuff.mg_player_array[0]>=63000 && Stuff.mg_player_array[0]<82000) Stuff.player_level = 11;
			else if (Stuff.mg_player_array[0]>=82000 && Stuff.mg_player_array[0]<115000) Stuff.player_level = 12;
			else if (Stuff.mg_player_array[0]>=115000 && Stuff.mg_player_array[0]<160000) Stuff.player_level = 13;
			else if (Stuff.mg_player_array[0]>=160000 && Stuff.mg_player_array[0]<225000) Stuff.player_level = 14;
			else if (Stuff.mg_player_array[0]>=225000 && Stuff.mg_player_array[0]<300000) Stuff.player_level = 15;
			else if (Stuff.mg_player_array[0]>=300000 && Stuff.mg_player_array[0]<400000) Stuff.player_level = 16;
			else if (Stuff.mg_player_array[0]>=400000 && Stuff.mg_player_array[0]<550000) Stuff.player_level = 17;
			else if (Stuff.mg_player_array[0]>=550000 && Stuff.mg_player_array[0]<750000) Stuff.player_level = 18;
			else if (Stuff.mg_player_array[0]>=750000 && Stuff.mg_player_array[0]<1000000) Stuff.player_level = 19;
			else if (Stuff.mg_player_array[0]>=1000000) Stuff.player_level = 20;
			
			Debug.Log("End LEVEL UP CHECK");
			
			// Only a strict rise sets is_LevelUp; an equal or lower level clears it.
			if (Stuff.player_level>current_level) Stuff.is_LevelUp = true;
			else Stuff.is_LevelUp = false;
			
			Application.LoadLevel("war_map");
		}
		
	}
}

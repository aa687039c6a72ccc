/*
 * One location on the war map: LocationMissionText shows the mission generated for it on the
 * location's label; clicking the location hands its mission to Stuff, moves the mission panel on
 * screen and writes the mission's description into the panel's description label. The panel's
 * Begin button (button_mission_begin) loads the mission preload scene.
 */
using System;
using UnityEngine;

[Serializable()]
public class Mission_Selector_Infinite : MonoBehaviour
{
	// The level scene of each map location: the areas in Stuff.current_missions_infinite's order
	// (airbase, walled city, alley, ruined city, future city, desert base, snow base), then the
	// alien fortress.
	public static string[] level_scenes = new string[] { "postapo_cam1_level", "postapo_cam2_level", "indenv_cam1_level", "postapo_cam4_level", "scifi_cam1_level", "afghan_cam1_level", "rockspack_cam1_level", "scifi_cam2_level" };

	public _Mission_Generator mission_generator;
	// Set in the Inspector: the war map's mission panel and its description label (the label
	// localization_map_ES2 calls mission_descrip).
	public GameObject mission_panel;
	public UILabel mission_descrip;

	public virtual void LocationMissionText(int location)
	{
		((UILabel)transform.Find("Label").GetComponent(typeof(UILabel))).text = mission_generator.decription_mission_all[location];
	}

	public virtual void OnClick()
	{
		_Mission_Generator board = mission_generator;
		int i = Array.IndexOf(board.location_missionselector, this);
		Stuff.location = level_scenes[i];
		Stuff.mission_type = board.type_mission[i];
		Stuff.difficulty = board.mission_difficulty[i];
		Stuff.mission_level = board.mission_level[i];
		Stuff.cash_reward = board.cash_reward_mission[i];
		Stuff.xp_reward = board.xp_reward_mission[i];
		Stuff.total_enemies = board.total_enemies_mission[i];
		Stuff.mission_time = board.time_mission[i];
		Stuff.enemy_win_points = board.enemy_win_points_mission[i];
		Stuff.mission_title = board.decription_mission_all[i];
		mission_descrip.text = board.decription_mission_all[i];
		mission_panel.transform.localPosition = new Vector3(0, 0, -20);
	}
}

/*
 * Fills the missions on the board: RegularMission sets up location i's enemies, counts, times and
 * rewards from its level, type and difficulty; BossMission turns one location into the boss
 * mission.
 */
using System;
using UnityEngine;

public partial class _Mission_Generator : MonoBehaviour
{
	public virtual void RegularMission(int location)
	{
		int level = mission_level[location];
		int dif = mission_difficulty[location];
		// Later enemy kinds join as the level rises; the infantry list ends with the boss kinds.
		int kinds = Mathf.Min(3 + level / 2, 9);

		// Rewards grow with the level; medium pays half as much again, hard twice as much.
		xp_reward_mission[location] = (100 + 100 * level) * (2 + dif) / 2;
		cash_reward_mission[location] = (150 + 75 * level) * (2 + dif) / 2;

		// Snipers join from level 1, aircraft from level 4 and vehicles from level 5, as the clears
		// of SelectMissionType do.
		infantry_onscreen_mission[location] = 2 + dif + level / 4;
		sniper_onscreen_mission[location] = level < 1 ? 0 : 1 + dif / 2;
		aircraft_onscreen_mission[location] = level < 4 ? 0 : 1;
		vehicle_onscreen_mission[location] = level < 5 ? 0 : 1 + dif / 2;
		vehicle_wait_time_mission[location] = 30f - 5f * dif;
		aircraft_wait_time_mission[location] = 40f - 5f * dif;

		infantry_1_mission[location] = EnemySlot(infantry_array, kinds);
		infantry_2_mission[location] = EnemySlot(infantry_array, kinds);
		infantry_3_mission[location] = EnemySlot(infantry_array, kinds);
		sniper_1_mission[location] = EnemySlot(sniper_array, kinds);
		sniper_2_mission[location] = EnemySlot(sniper_array, kinds);
		sniper_3_mission[location] = EnemySlot(sniper_array, kinds);
		// The tank template (0 or 1) shifts which tank skins the three slots use.
		vehicle_1_mission[location] = EnemySlot(tank_array, 1, tank_template[location]);
		vehicle_2_mission[location] = EnemySlot(tank_array, 1, tank_template[location] + 1);
		vehicle_3_mission[location] = EnemySlot(tank_array, 1, tank_template[location] + 2);
		aircraft_1_mission[location] = EnemySlot(aircraft_array, kinds);
		aircraft_2_mission[location] = EnemySlot(aircraft_array, kinds);
		aircraft_3_mission[location] = EnemySlot(aircraft_array, kinds);

		switch (type_mission[location])
		{
			case "WAVE":
				total_enemies_mission[location] = 10 + 2 * level + 5 * dif;
				break;
			case "TIME":
				time_mission[location] = 90f + 30f * dif;
				break;
			case "CLEAR":
				clear_total_mission[location] = 3 + dif + level / 4;
				total_enemies_mission[location] = clear_total_mission[location];
				break;
			case "DEFEND":
				defend_enemy_1_mission[location] = EnemySlot(defend_infantry_array, kinds);
				defend_enemy_2_mission[location] = EnemySlot(defend_infantry_array, kinds);
				defend_enemy_3_mission[location] = EnemySlot(defend_tank_array, 1, tank_template[location]);
				defend_wave_enemy_amount_mission[location] = 4 + dif + level / 3;
				defend_max_waves_mission[location] = 3 + dif;
				total_enemies_mission[location] = defend_wave_enemy_amount_mission[location] * defend_max_waves_mission[location];
				// Hit points of enemies getting through the barrier that lose the mission.
				enemy_win_points_mission[location] = 1000f - 250f * dif;
				time_to_next_wave_mission[location] = 20f - 3f * dif;
				break;
		}
	}

	public virtual void BossMission()
	{
		// DisplayMissions marks the boss slot with 2; a board without one (level 1) has no boss.
		boss_location = Array.IndexOf(mission_shown, 2);
		if (boss_location < 0)
			return;
		type_mission[boss_location] = "BOSS";
		clear_type_mission[boss_location] = string.Empty;
		// The boss leads the location's infantry, and its marker stands on the map over it.
		infantry_1_mission[boss_location] = EnemySlot(boss_array, boss_array.Length);
		Instantiate(boss_prefab, locations[boss_location].transform.position, locations[boss_location].transform.rotation);
		boss_label.text = Language.Get("SUBTITLE_APPROACH_BOSS");
	}

	// A blank, inactive stand-in where the enemy's art would be, named as one of the kinds of the
	// list from entry first on.
	GameObject EnemySlot(string[] names, int kinds, int first = 0)
	{
		GameObject slot = new GameObject(names[first + UnityEngine.Random.Range(0, Mathf.Min(kinds, names.Length - first))]);
		slot.SetActive(false);
		return slot;
	}
}

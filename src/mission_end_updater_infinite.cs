/*
 * Builds the infinite-mission results screen and commits its rewards. Start fetches player_setup
 * from the INIT object, then ShowStats calls GetAdjustments to pick reward factors by player level
 * and fills the kill labels. It then works out gold, money and XP for a completed or failed
 * mission and adds the mission counters into Stuff.mg_player_array. Finally it rewrites the paired
 * stored values in mg_bin_array and equip, saves through MasterSave_ES2 and reports to Track. Each
 * call of ShowStats applies the rewards again.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class mission_end_updater_infinite : MonoBehaviour {
	
	public UILabel location;
	public UILabel title;
	
	public UILabel kills_total;
	
	public UILabel soldiers;
	public UILabel headshots;
	public UILabel snipers;
	public UILabel aircraft;
	public UILabel tanks;
	public UILabel boss;
	public UILabel xp;
	public UILabel money;
	
	public UILabel money_total;
	
	public UILabel gold;
	public GameObject gold_icon;
	
	/// <summary>
	/// These hold copies of the old mg_bin_array[7] and [4], which ShowStats needs because it
	/// overwrites those slots before it has finished using their old values.
	/// </summary>
	public int memory;
	public int memory_money;
	
	public int add_money;
	public int add_xp;
	
	public bool did_show_stats;
	
	public player_setup playersetup;
	
	public float bonus_money;
	public float bonus_xp;
	
	public UILabel energy;
	public GameObject energy_icon;
	
	/// <summary>
	/// These multiply the earned money and XP and are set by GetAdjustments from the player level;
	/// for levels it does not list, they keep this default or the inspector value.
	/// </summary>
	public float rewarded_money_factor = 1;
	public float rewarded_xp_factor = 1;
	
	
	// ===================
	
	public IEnumerator Start() {
		
		// playersetup must be found before ShowStats runs, because the reward maths reads its
		// boost percentages.
		playersetup = (player_setup) GameObject.Find("INIT").GetComponent(typeof(player_setup));
		ShowStats();
		
		// Fifteen seconds after the screen opens, the ad view counter is cleared again, in
		// addition to the reset inside ShowStats.
		yield return new WaitForSeconds(15);
		
		// Reset value
		Stuff.ad_view_count = 0;
		
	}
	// ===================
	
	public void ShowStats() {
		
		GetAdjustments();
		
		
		// Reset value
		Stuff.ad_view_count = 0;
		
		
		// The stored equip[1] is turned back into a plain running total and clamped at zero; once
		// add_xp is known, it is written back in the same stored form.
		var tempmanpower = Stuff.equip[1]/3-1287;
		if (tempmanpower < 0) tempmanpower = 0;
		
		
		// Display text values =============
		
		kills_total.text = ""+Stuff.level_kills;
		
		soldiers.text = ""+Stuff.level_infantry_kills;
		headshots.text = ""+Stuff.level_headshots;
		snipers.text = ""+Stuff.level_sniper_kills;
		aircraft.text = ""+Stuff.level_aircraft_kills;
		tanks.text = ""+Stuff.level_vehicle_kills;
		boss.text = ""+Stuff.level_boss_kills;
		
		Stuff.mg_player_array[12] = Stuff.mg_player_array[12] + 1; // Infinite Missions played
		
		var loc = Stuff.location;
			
		// Only these eight scene names get a localized location label; any other location leaves
		// the label text unchanged.
		if (loc=="postapo_cam4_level") location.text = Language.Get("STATS_MISSIONS_BOMBEDZONE");
		else if (loc=="scifi_cam1_level") location.text = Language.Get("STATS_MISSIONS_STEELCITY");
		else if (loc=="postapo_cam1_level") location.text = Language.Get("STATS_MISSIONS_CITY");
		else if (loc=="rockspack_cam1_level") location.text = Language.Get("STATS_MISSIONS_MOUNTAINTOP");
		else if (loc=="afghan_cam1_level") location.text = Language.Get("STATS_MISSIONS_DEATHVALLEY");
		else if (loc=="postapo_cam2_level") location.text = Language.Get("STATS_MISSIONS_OLDCITY");
		else if (loc=="indenv_cam1_level") location.text = Language.Get("STATS_MISSIONS_FACTORYALLEY");
		else if (loc=="scifi_cam2_level") location.text = Language.Get("STATS_MISSIONS_ALIENFORTRESS");
		
		
		// MISSION COMPLETE / FAILED
		if (Stuff.mission_complete==true) {
			title.text = Language.Get("INGAME_MISSIONCOMPLETE");
			Stuff.mg_player_array[16] = Stuff.mg_player_array[16] + 1; // Infinite Missions completed
		}
		else if (Stuff.mission_failed==true) title.text = Language.Get("INGAME_MISSIONFAILED");
		
		
		// If Mission Complete & NOT Failed:
		
		if (Stuff.mission_complete==true && Stuff.mission_failed==false) {
			
			
			// Gold reward by difficulty and for boss missions
			
			var dif = Stuff.difficulty;
			
			// Medium and hard rewards come from TagMan and are capped at 1 and 2 gold, with the
			// cap also written back into TagMan. A difficulty outside 0 to 2 leaves
			// Stuff.gold_reward as it was.
			if (dif==0) Stuff.gold_reward = 0;
			else if (dif==1) {
				if (TagMan.goldreward_med>1) TagMan.goldreward_med = 1;
				Stuff.gold_reward = TagMan.goldreward_med;
			}
			else if (dif==2) {
				if (TagMan.goldreward_hard>2) TagMan.goldreward_hard = 2;
				Stuff.gold_reward = TagMan.goldreward_hard;
			}
			
			// A boss mission replaces the difficulty reward with TagMan's boss reward, capped at
			// 3.
			if (Stuff.mission_type=="BOSS") {
				if (TagMan.goldreward_boss>3) TagMan.goldreward_boss = 3;
				Stuff.gold_reward = TagMan.goldreward_boss;
			}
			
			if (Stuff.gold_reward > 0) {
				gold_icon.SetActive(true);
				gold.text = ""+Stuff.gold_reward;
			}
			else {
				gold_icon.SetActive(false);
				gold.text = "";
			}
			
			// A factor below 0.1 is raised to 0.1, while a factor above 2 falls back to 1 rather
			// than 2; for example, 2.5 becomes 1 but 1.8 is kept.
			if (rewarded_money_factor<0.1f) rewarded_money_factor = 0.1f;
			if (rewarded_money_factor>2) rewarded_money_factor = 1;
			
			if (rewarded_xp_factor<0.1f) rewarded_xp_factor = 0.1f;
			if (rewarded_xp_factor>2) rewarded_xp_factor = 1;
			
			Stuff.level_money_earned = (int)(Stuff.level_money_earned * rewarded_money_factor);
			Stuff.level_xp = (int)(Stuff.level_xp * rewarded_xp_factor);
			
			// Money is base = scaled money earned + cash_reward + 30, plus base times
			// moneyboost_percent, rounded. With a base of 300 and a 0.25 boost, the bonus is 75,
			// the money label reads 300+25% and the total is 375.
			bonus_money = (Stuff.level_money_earned + Stuff.cash_reward +30) * playersetup.moneyboost_percent;
			bonus_xp = ((Stuff.level_xp + (Stuff.xp_reward * 0.6f)) + 50) * playersetup.xp_boost_percent;
			
			if (playersetup.moneyboost_percent>0) money.text = ""+(Stuff.level_money_earned + Stuff.cash_reward +30)+"+"+(playersetup.moneyboost_percent*100)+"%";
			else money.text = "";
			
			money_total.text = "= "+(Stuff.level_money_earned + Stuff.cash_reward +30 + Mathf.RoundToInt(bonus_money));
			add_money = Stuff.level_money_earned + Stuff.cash_reward +30 + Mathf.RoundToInt(bonus_money);
			
			// XP adds 60 percent of xp_reward and a flat 50 to the scaled level XP, then adds the
			// rounded boost and truncates to int. With level_xp 100, xp_reward 50 and a 0.1 boost:
			// 100+30+50 = 180, the bonus is 18 and the total is 198.
			xp.text = ""+(int)(Stuff.level_xp + (Stuff.xp_reward * 0.6f) +50 + Mathf.RoundToInt(bonus_xp));
			add_xp = (int)((Stuff.level_xp + (Stuff.xp_reward * 0.6f) +50) + Mathf.RoundToInt(bonus_xp));
		}
		else if (Stuff.mission_failed==true) {
			
			Stuff.gold_reward = 0;
			gold_icon.SetActive(false);
			gold.text = "";
			
			// A failed mission with no money earned pays nothing. A negative level_money_earned
			// matches neither branch, so add_money and add_xp keep their earlier values.
			if (Stuff.level_money_earned==0) {
				money.text = "";
				money_total.text = "0";
				xp.text = "0";
				add_money = 0;
				add_xp = 0;
			}
			else if (Stuff.level_money_earned>0) {
				
				// On failure, (money earned + 30) is halved before the boost: 70 earned gives 50,
				// a 0.2 boost adds 10, and the total is 60. XP is (level_xp + 50) plus its boost,
				// then cut to 75 percent, so 150 XP with no boost gives 150.
				bonus_money = (((Stuff.level_money_earned +30) /2) * playersetup.moneyboost_percent);
				bonus_xp = (((Stuff.level_xp + 50)) * playersetup.xp_boost_percent);
				
				if (playersetup.moneyboost_percent>0) money.text = ""+Mathf.RoundToInt((((Stuff.level_money_earned +30) /2)))+"+"+(playersetup.moneyboost_percent*100)+"%";
				else money.text = "";
				
				money_total.text = "= "+Mathf.RoundToInt((((Stuff.level_money_earned +30) /2) + bonus_money));
				add_money = Mathf.RoundToInt((((Stuff.level_money_earned +30) /2) + bonus_money));
				
				xp.text = ""+Mathf.RoundToInt(((Stuff.level_xp + 50 + bonus_xp)*0.75f));
				add_xp = Mathf.RoundToInt(((Stuff.level_xp + 50 + bonus_xp)*0.75f));
			}
			
		}
		
		// From here on, the mission counters are added whether the mission was completed or
		// failed.
		Stuff.just_played_mission = true;
		
		Stuff.mg_player_array[2] = Stuff.mg_player_array[2] + Stuff.level_kills;
		
		Stuff.mg_player_array[4] = Stuff.mg_player_array[4] + Stuff.level_infantry_kills; // Soldiers killed
		Stuff.mg_player_array[3] = Stuff.mg_player_array[3] + Stuff.level_headshots;
		Stuff.mg_player_array[5] = Stuff.mg_player_array[5] + Stuff.level_sniper_kills; // Snipers killed
		
		Stuff.mg_player_array[6] = Stuff.mg_player_array[6] + Stuff.level_vehicle_kills; // Vehicles destroyed
		Stuff.mg_player_array[7] = Stuff.mg_player_array[7] + Stuff.level_aircraft_kills; // Aircraft destroyed
		Stuff.mg_player_array[8] = Stuff.mg_player_array[8] + Stuff.level_mech_kills; // Mech destroyed
		Stuff.mg_player_array[9] = Stuff.mg_player_array[9] + Stuff.level_boss_kills; // Bosses destroyed
		
		Stuff.mg_player_array[14] = Stuff.mg_player_array[14] + Stuff.level_medkits_used; // Medkits used
		Stuff.mg_player_array[15] = Stuff.mg_player_array[15] + Stuff.level_airstrikes_used; // Airstrikes used
		
		
		// Add Gold. mg_player_array[11] = total goldbars in game
		
		if (Stuff.gold_reward>4) Stuff.gold_reward = 0;
		else if (Stuff.gold_reward<5 && Stuff.mission_complete==true && Stuff.mission_failed==false) {
			
			// bin_array[7] (gold)
			memory = Stuff.mg_bin_array[7];
			// Before this line, the old mg_bin_array[7] is kept in memory, because the next line
			// overwrites it and the new mg_bin_array[10] is computed from that old value. Each of
			// the two slots is therefore rebuilt from the other's previous contents plus the gold
			// reward.
			Stuff.mg_player_array[11] = ((Stuff.mg_bin_array[10]-2763)/13)+Stuff.gold_reward; // Recalculate value from bin_array[10] values
			Stuff.mg_bin_array[7] = ( ((Stuff.mg_bin_array[10]-2763)/13)+Stuff.gold_reward +1457) *6;
			Stuff.mg_bin_array[10] = ((memory/6)-1457+Stuff.gold_reward)*13+2763;
		}
		
		// Track gets Stuff.gold_reward as it stands after the cap above, whether or not the gold
		// was actually added.
		Track.gold_reward = Stuff.gold_reward;
		
		// Add Money. mg_player_array[10] = total money in game
		
		memory_money = Stuff.mg_bin_array[4];
		// Money uses the same cross-update on mg_bin_array[4] and [5]. The old [4] is read into
		// memory_money first, each slot is recomputed from the other's previous value plus
		// add_money, and mg_player_array[10] is refreshed from [5]. This runs for every outcome,
		// so an add_money of 0 still rewrites the pair.
		Stuff.mg_player_array[10] = ((Stuff.mg_bin_array[5]-15987)/7)+add_money; // Recalculate value from bin_array[5] values
		Stuff.mg_bin_array[4] = (( ((Stuff.mg_bin_array[5]-15987)/7)+add_money +1283) *9);
		Stuff.mg_bin_array[5] = (((memory_money/9)-1283+add_money)*7)+15987;
		
		Track.money_reward = add_money;
		
		// Add XP. mg_player_array[0] = total XP in game
		
		Stuff.mg_player_array[0] = Stuff.mg_player_array[0] + add_xp; // Add XP value directly instead of using bin arrays
		
		tempmanpower = tempmanpower + add_xp;
		
		// equip[1] is stored back as (total + 1287) * 3, the inverse of the decode at the top of
		// this method.
		Stuff.equip[1] = (tempmanpower + 1287) *3;
		
		Stuff.debug_add_xp = add_xp;
		
		Stuff.xp_before_check = Stuff.mg_player_array[0];
		
		
		// Once total XP reaches 5000 and equip[64] does not hold 54763, equip[11] drops by one,
		// floored at 0. After each change here, equip[31] is rewritten as 31 times equip[11].
		if (Stuff.mg_player_array[0]>=5000 && Stuff.equip[64] != 54763) {
			
			Stuff.equip[11] = Stuff.equip[11] - 1;
			if (Stuff.equip[11] < 0) Stuff.equip[11] = 0;
			Stuff.equip[31] = Stuff.equip[11] * 31;
		}
		
		
		// Energy for boss missions
		
		if (Stuff.mission_type=="BOSS" && Stuff.mission_complete==true && Stuff.mission_failed==false ) {
			
			// A completed boss mission raises the same equip[11] counter by one, capped at 9, and
			// shows 1 in the energy label. This runs after the decrement above, so both changes
			// can apply in one call.
			Stuff.equip[11] = Stuff.equip[11] + 1;
			if (Stuff.equip[11] > 9) Stuff.equip[11] = 9;
			Stuff.equip[31] = Stuff.equip[11] * 31;
			
			energy_icon.SetActive(true);
			energy.text = "1";
			Track.energy_reward = 1;
		}
		else {
			energy_icon.SetActive(false);
			energy.text = "";
		}
		
		
		
		// Infinite missions complete array:
		
		if (Stuff.mission_complete==true && Stuff.mission_failed==false) {
			
				 // The count for the location's position in level_scenes (0 to 6) is raised by
				 // one; a location that matches no entry changes nothing.
				 if (loc==Mission_Selector_Infinite.level_scenes[0]) 		Stuff.current_missions_infinite[0] = Stuff.current_missions_infinite[0] + 1;
			else if (loc==Mission_Selector_Infinite.level_scenes[1])	Stuff.current_missions_infinite[1] = Stuff.current_missions_infinite[1] + 1;
			else if (loc==Mission_Selector_Infinite.level_scenes[2]) 			Stuff.current_missions_infinite[2] = Stuff.current_missions_infinite[2] + 1;
			else if (loc==Mission_Selector_Infinite.level_scenes[3]) 	Stuff.current_missions_infinite[3] = Stuff.current_missions_infinite[3] + 1;
			else if (loc==Mission_Selector_Infinite.level_scenes[4]) 	Stuff.current_missions_infinite[4] = Stuff.current_missions_infinite[4] + 1;
			else if (loc==Mission_Selector_Infinite.level_scenes[5])		Stuff.current_missions_infinite[5] = Stuff.current_missions_infinite[5] + 1;
			else if (loc==Mission_Selector_Infinite.level_scenes[6])		Stuff.current_missions_infinite[6] = Stuff.current_missions_infinite[6] + 1;
			
		}
		
		
		
		// Final save to file
		MasterSave_ES2.Save();
		
		
		// Tracking is sent after the save, using the Track fields set above and the final add_xp.
		Track.SendInGameData();
		Track.SendProgression(add_xp);
		
		
		
	}
	
	// ===================
	
	public void GetAdjustments() {
		
		// --- Reward adjustments
		
		var level = Stuff.player_level;
		
		     // Levels 0 to 4, 5 to 8, 9 to 12, 13 to 16 and 17 to 22 each take a TagMan factor
		     // pair; any other level leaves both factors unchanged. Clamping to the 0.1 to 2 range
		     // happens later in ShowStats, and only for completed missions.
		     if (level==0 || level==1 || level==2 || level==3 || level==4) { rewarded_money_factor = TagMan.reward_money_f_L1_4; 	rewarded_xp_factor = TagMan.reward_xp_f_L1_4; }
		else if (level==5 || level==6 || level==7 || level==8) 			   { rewarded_money_factor = TagMan.reward_money_f_L5_8; 	rewarded_xp_factor = TagMan.reward_xp_f_L5_8; }
		else if (level==9 || level==10 || level==11 || level==12) 		 { rewarded_money_factor = TagMan.reward_money_f_L9_12; 	rewarded_xp_factor = TagMan.reward_xp_f_L9_12; }
		else if (level==13 || level==14 || level==15 || level==16) 		 { rewarded_money_factor = TagMan.reward_money_f_L13_16; 	rewarded_xp_factor = TagMan.reward_xp_f_L13_16; }
		else if (level==17 || level==18 || level==19 || level==20 || level==21 || level==22) { rewarded_money_factor = TagMan.reward_money_f_L17_20; 	rewarded_xp_factor = TagMan.reward_xp_f_L17_20; }
	}
}

/*
 * Remote tuning values. TagMan_Control copies the values it reads from the tag manager over these;
 * until then these fallbacks apply, equal to TagMan_Control's own defaults. this_version is the
 * build number that check_version_js compares with the remote current_version.
 */
using System;

public static class TagMan
{
	public static float repair_cost_f = 0.5f;

	public static int dailybonus_money_adjust = 0;
	public static int dailybonus_gold_adjust = 0;

	public static int FB_logreward_money = 10000;
	public static int FB_logreward_gold = 25;
	public static int FB_invite_reward = 25;
	public static int FB_energy_gift = 3;
	public static int FB_Like_reward = 5000;

	public static int goldreward_med = 0;
	public static int goldreward_hard = 1;
	public static int goldreward_boss = 2;

	public static float reward_money_f_L1_4 = 1.0f;
	public static float reward_money_f_L5_8 = 1.0f;
	public static float reward_money_f_L9_12 = 1.0f;
	public static float reward_money_f_L13_16 = 1.0f;
	public static float reward_money_f_L17_20 = 1.0f;

	public static float reward_xp_f_L1_4 = 1.0f;
	public static float reward_xp_f_L5_8 = 1.0f;
	public static float reward_xp_f_L9_12 = 1.0f;
	public static float reward_xp_f_L13_16 = 1.0f;
	public static float reward_xp_f_L17_20 = 1.0f;

	public static float infantry_health_factor = 1;
	public static float tank_health_factor = 1;
	public static float aircraft_health_factor = 1;
	public static float sniper_health_factor = 1;

	// 100 means "not read yet": check_version_js reads the remote value only while it is 100.
	public static int current_version = 100;
	public static int this_version = 100;

	// Free videos per session (video_control clamps it to 2-5).
	public static int videos_amount = 3;
}

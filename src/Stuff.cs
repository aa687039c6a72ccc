/*
 * The game's shared state: progress, money, gold and points in their check encodings, the current
 * mission and its counters, ad and video flags, store selections, settings and the touch-button
 * layout. The starting values are those of a new save: zero money, gold and points, player level
 * 1 and a full energy bar. When a saved game exists, the static constructor reads it back
 * (MasterSave_ES2.Load) over them.
 */
using System;

/// <summary>
/// Shared static fields that the game's scripts read and write directly, with no methods besides
/// the static constructor. That constructor runs once, before the first use of any member. It first
/// sets a new save's encodings, then, when a saved game exists, replaces the nine saved arrays with
/// MasterSave_ES2.Load. Every other field starts from its initializer on each run, so mission
/// counters and flags are never carried over from a save.
/// </summary>
public static class Stuff
{
	// Progress and purchases. equip[1] = (points + 1287) * 3, equip[11] = energy 0-9,
	// equip[31] = 31 * equip[11]; mg_bin_array[4]/[5] hold money, [7]/[10] gold.
	public static int[] equip = new int[65];
	public static int[] mg_bin_array = new int[12];
	public static int[] mg_player_array = new int[20];
	/// <summary>
	/// Ownership markers per store item. DUU_store_database_armor treats armor as owned when
	/// items_list[object_ID + 35] is "qv3", and a helmet when items_list[object_ID + 48] is "b8l".
	/// Entries stay null until set, and Load turns empty saved entries back into null.
	/// </summary>
	public static string[] items_list = new string[91];
	public static string[] items_check = new string[91];
	public static int[] weapon_ammo = new int[91];
	/// <summary>
	/// Names of objects under GunMotion that PlayerWeapons looks up; a null second slot means only
	/// one gun is equipped, and switching is then ignored.
	/// </summary>
	public static string[] weapons_equipped = new string[2];
	/// <summary>
	/// Armor hit points: armor at object_ID, helmets at object_ID + 13. The repair button shows
	/// while an owned item's value is below itemDB.maxhitpoints at the same index.
	/// </summary>
	public static float[] armor_store_stock = new float[27];
	/// <summary>
	/// One entry per area, in the order of the first seven Mission_Selector_Infinite.level_scenes.
	/// </summary>
	public static int[] current_missions_infinite = new int[7];
	public static int[] random_difficulties_SAVED = new int[8];
	public static int player_level = 1;
	public static bool is_LevelUp;

	// The mission being played and its counters.
	public static int level_kills;
	/// <summary>
	/// EnemyDamageReceiver.Die adds each non-defend kill here and to exactly one of infantry,
	/// sniper or boss kills; level_headshots counts headshot kills too.
	/// </summary>
	public static int level_infantry_kills;
	public static int level_headshots;
	public static int level_aircraft_kills;
	public static int level_vehicle_kills;
	public static int level_sniper_kills;
	public static int level_boss_kills;
	public static int level_mech_kills;
	public static int level_medkits_used;
	public static int level_airstrikes_used;
	public static int level_xp;
	public static int level_money_earned;
	public static int gold_reward;
	public static int cash_reward;
	public static int xp_reward;
	public static int debug_add_xp;
	public static int xp_before_check;
	public static bool just_played_mission;
	/// <summary>
	/// Defend enemies count their kills here instead of in level_kills and the spawner's
	/// enemy_amount.
	/// </summary>
	public static int defend_kills;
	public static bool defend_last_enemy;
	public static float current_enemy_points;
	/// <summary>
	/// While set, AircraftSpawner_script and MechSpawner_script spawn nothing more.
	/// </summary>
	public static bool mission_complete;
	/// <summary>
	/// DeathEffects exposes this as its mission_failed property and clears it when it starts.
	/// </summary>
	public static bool mission_failed;
	/// <summary>
	/// Scene name copied from Mission_Selector_Infinite.level_scenes when a location is clicked.
	/// </summary>
	public static string location;
	public static int difficulty;
	public static string mission_type;
	public static string mission_title;
	public static int mission_level;
	public static int total_enemies;
	public static float mission_time;
	public static float enemy_win_points;
	/// <summary>
	/// GunScript fires no rounds while this is set.
	/// </summary>
	public static bool paused;
	public static float time;
	public static bool exit_mission;
	public static bool level_done_playing;
	public static bool take_out_aircraft;
	public static bool out_of_ammo;
	public static bool revive_player;
	/// <summary>
	/// Set when DeathEffects shows the revive panel, so the panel and death clip play once per
	/// death rather than every frame.
	/// </summary>
	public static bool revive_menu;
	public static bool auto_buyammo;
	public static bool unlimited_ammo_used;
	public static string no_reload;
	public static string armor_equipped;
	public static string helmet_equipped;
	public static string mission_helper;
	public static bool mission_helper_active;
	public static bool subtitles_on = true;
	public static bool new_subtitle;
	public static bool tutorial_complete;

	// Ads and videos.
	public static bool is_videoAd_ready;
	public static bool is_videoAd_intsl_ready;
	public static bool video_revive;
	public static bool video_earn_energy;
	public static bool video_mission_helper;
	public static bool video_repair_armor;
	public static int vungle_step;
	public static bool video_ad_started;
	public static bool videoAd_closed;
	public static bool vidrepair_armor_complete;
	public static int ad_view_count;
	public static int session_video_views;
	public static int last_equip_select;
	public static int payrank;
	public static int videoad_provider;
	public static bool ad_showing;
	public static bool ad_shown;
	public static int show_ad_counter;
	public static bool chartboost_ad_toggle;
	public static bool just_booted_up = true;
	public static bool show_1stboot_house_ad = true;
	public static bool showing_DailyBonus;
	public static bool there_is_new_game;
	public static int selected_house_ad;
	public static string housead_panel;
	public static string housead_exit;

	// Store and menus.
	public static int price;
	public static int gold;
	public static string buy_text;
	public static string item_name;
	public static string selected_item;
	public static string store_name;
	public static string store_category;
	public static string store_back_button;
	public static bool back_button_set;
	public static bool bank_shown;
	public static bool tapjoy_OFF_buffer;
	public static int tapjoy_award;
	public static bool sale_today;
	public static bool show_likes_reward;
	public static bool exit_menu_off;
	public static string inventory_item;
	public static bool inventory_item_selected;
	public static string current_button;
	public static bool switched_button;
	public static bool check_missions;
	public static int animate_star = -1;
	public static bool IAP_in_progress;
	public static bool exitbutton_pushed;
	public static bool can_exit_safely = true;
	public static bool GPGS_loggedin;
	public static bool GPGS_initialized;
	public static bool startup_cloud_checked;
	public static bool cloud_sync_notice;
	public static string netVerified;
	public static string debug;

	// Settings.
	public static string current_language;
	public static bool user_changed_language;
	public static bool language_has_changed;
	public static bool language_has_changed_mapicons;
	public static bool language_has_changed_equip;
	public static bool language_has_changed_missiondescrip;
	public static bool language_has_changed_dailydescrip;
	public static int volume_music_INT = 1;
	public static float volume_music;

	// Touch-button layout: sizes in px at 800 px screen height; positions in half screen heights
	// from the centre, +x right, +y down.
	public static float fire_x_size = 160;
	/// <summary>
	/// Example: on an 800 px high screen, half a height is 400 px, so fire_x_pos 1.35 puts the
	/// button 540 px right of centre and fire_y_pos 0.55 puts it 220 px below. On a 1600 px screen
	/// the 160 px size becomes 320 px.
	/// </summary>
	public static float fire_y_size = 160;
	public static float fire_x_pos = 1.35f;
	public static float fire_y_pos = 0.55f;
	public static float aim_x_size = 120;
	public static float aim_y_size = 120;
	public static float aim_x_pos = 1.35f;
	public static float aim_y_pos = 0.05f;
	public static float reload_x_size = 110;
	public static float reload_y_size = 110;
	public static float reload_x_pos = 1.0f;
	public static float reload_y_pos = 0.75f;
	public static float prev_x_size = 100;
	public static float prev_y_size = 80;
	public static float prev_x_pos = -0.25f;
	public static float prev_y_pos = 0.85f;
	public static float next_x_size = 100;
	public static float next_y_size = 80;
	public static float next_x_pos = 0.25f;
	public static float next_y_pos = 0.85f;
	public static float crouch_x_size = 110;
	public static float crouch_y_size = 110;
	public static float crouch_x_pos = 1.0f;
	public static float crouch_y_pos = 0.25f;

	// Energy-timer debug values.
	public static string formatted_timewait;
	public static long debug_unbiasedTimerEndTimestamp;
	public static double debug_unbiasedRemaining;
	public static double debug_totalseconds;
	public static bool energy_rewarded;
	public static bool warmap_loaded;

	static Stuff()
	{
		// With zero points this gives 3861, and equip[31] becomes 279 from the full energy of 9.
		// The money and gold entries below come to 11547, 15987, 8742 and 2763.
		equip[1] = (0 + 1287) * 3;
		equip[11] = 9;
		equip[31] = 31 * equip[11];
		mg_bin_array[4] = (0 + 1283) * 9;
		mg_bin_array[5] = 7 * 0 + 15987;
		mg_bin_array[7] = (0 + 1457) * 6;
		mg_bin_array[10] = 13 * 0 + 2763;
		// Load runs after the defaults, so the saved arrays win. It replaces whole arrays, so
		// their lengths come from the saved lines rather than the initializers above.
		if (UnityEngine.PlayerPrefs.HasKey("data_ES2")) MasterSave_ES2.Load();
	}
}

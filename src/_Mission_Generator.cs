/*
 * Builds a random set of missions for the map screen, one for each location slot. The Start
 * coroutine runs the steps in a fixed order: it picks a difficulty for each slot from the player's
 * level and derives a mission level from it, then picks a mission type from that level, then fills
 * enemy and reward data over several frames, and finally builds descriptions, shows the missions
 * and assigns a boss. The arrays of length eight all use the same location index, so entry a of
 * each array belongs to one location. Update rebuilds the descriptions whenever another part of
 * the game raises a language-change flag.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class _Mission_Generator : MonoBehaviour
{
    /*generates a random array for infantry, sniper, and vehicles, can pick anyone from pre-made array*/
    //total possible: 8 locations
    //infatry name array
    public string[] infantry_array;
    //sniper name array
    public string[] sniper_array;
    //vehicle name array
    public string[] tank_array;
    public string[] aircraft_array;
    public string[] defend_infantry_array;
    public string[] defend_tank_array;
    public string[] boss_array;

    /// <summary>
    /// Holds one value per location. Start overwrites the first total_location_amount entries with
    /// 0 or 1, so the constructor's values 0 to 7 only last until then.
    /// </summary>
    public int[] tank_template;
    /// <summary>
    /// Loop counter kept as a field and used by the tank loop in Start.
    /// </summary>
    public int tank_int;
    public int[] mission_shown;
    /// <summary>
    /// Values 0, 1 and 2 select the blue, orange and red map icons in SelectDifficultyIcon.
    /// </summary>
    public int[] mission_difficulty;
    public int[] mission_level;
    public GameObject[] locations;
    public int boss_location;
    public UILabel boss_label;
    public GameObject boss_prefab;
    public bool easy_mission_on;
    public bool easy_mission_found;
    public bool hard_mission_on;
    public bool hard_mission_found;
    public int[] xp_reward_mission;
    public int[] cash_reward_mission;
    public int[] mission_type_select;
    public string[] type_mission;
    public string[] clear_type_mission;
    public int[] clear_total_mission;
    public int[] infantry_onscreen_mission;
    public GameObject[] infantry_1_mission;
    public GameObject[] infantry_2_mission;
    public GameObject[] infantry_3_mission;
    public int[] sniper_onscreen_mission;
    public GameObject[] sniper_1_mission;
    public GameObject[] sniper_2_mission;
    public GameObject[] sniper_3_mission;
    public int[] vehicle_onscreen_mission;
    public GameObject[] vehicle_1_mission;
    public GameObject[] vehicle_2_mission;
    public GameObject[] vehicle_3_mission;
    public int[] aircraft_onscreen_mission;
    public GameObject[] aircraft_1_mission;
    public GameObject[] aircraft_2_mission;
    public GameObject[] aircraft_3_mission;
    public float[] vehicle_wait_time_mission;
    public float[] aircraft_wait_time_mission;
    public int[] total_enemies_mission;
    public float[] time_mission;
    public GameObject[] defend_enemy_1_mission;
    public GameObject[] defend_enemy_2_mission;
    public GameObject[] defend_enemy_3_mission;
    public int[] defend_wave_enemy_amount_mission;
    public int[] defend_max_waves_mission;
    public float[] enemy_win_points_mission;
    public float[] time_to_next_wave_mission;
    public string[] descript_location_sentence;
    public string[] descript_type_wave;
    public string[] descript_type_time;
    public string[] descript_type_clear;
    public string[] descript_type_defend;
    public string[] descript_difficulty;
    public string[] decription_mission_all;
    public string[] decription_mission_a;
    public string[] decription_mission_b;
    public string temp_clear_type;
    public int descript_count;
    public int med_description_select;
    public GameObject[] mapicon_blue;
    public GameObject[] mapicon_orange;
    public GameObject[] mapicon_red;
    public GameObject[] mapicon;
    public Mission_Selector_Infinite[] location_missionselector;
    /// <summary>
    /// Loop counter kept as a field and used by Awake.
    /// </summary>
    public int location_count;
    /// <summary>
    /// Upper bound for every per-location loop, so it must not exceed the length of any of the
    /// eight-slot arrays.
    /// </summary>
    public int total_location_amount;
    public GameObject location_4_blocker;
    public GameObject location_5_blocker;
    public GameObject location_6_blocker;
    public GameObject location_7_blocker;
    /// <summary>
    /// Runs before Unity applies serialized scene values, and those values replace any field the
    /// scene stores. The per-location arrays get eight slots here to match total_location_amount.
    /// </summary>
    public _Mission_Generator()
    {
        // The first nine names are regular infantry, and the last eight are the same names that
        // make up boss_array.
        infantry_array = new string[] { "badguy_alien_soldier_A", "badguy_alien_soldier_B", "badguy_rapier_green_A", "badguy_claymore_desert_A", "badguy_claymore_white_A", "badguy_stealth_A", "badguy_ghost_marine_A", "badguy_rapier_red_A", "badguy_ghost_marine_red_A",
                                                   "boss_alien_soldier_B","boss_rapier_green_A","boss_claymore_desert_A","boss_claymore_white_A","boss_stealth_A","boss_ghost_marine_A","boss_rapier_red_A","boss_ghost_marine_red_A"};//17
        sniper_array = new string[] { "sniper_rapier_green_A", "sniper_stealth_A", "sniper_rapier_red_A" }; //3

        tank_array = new string[] { "tank_C", "tank_B", "tank_A", "tank_D" };  // 4

        aircraft_array = new string[] { "aircraft_A","aircraft_B","aircraft_C","aircraft_D","aircraft_E" };

        defend_infantry_array = new string[] { "defend_alien_soldier_A", "defend_alien_soldier_B", "defend_rapier_green_A", "defend_claymore_desert_A", "defend_claymore_white_A", "defend_stealth_A", "defend_ghost_marine_A" };
        defend_tank_array = new string[] { "defend_tank_C", "defend_tank_B", "defend_tank_A"};
        boss_array = new string[] { "boss_alien_soldier_B","boss_rapier_green_A","boss_claymore_desert_A","boss_claymore_white_A","boss_stealth_A","boss_ghost_marine_A","boss_rapier_red_A","boss_ghost_marine_red_A"};
        tank_template = new int[] { 0, 1, 2, 3,4,5,6,7 };

        // These defaults are replaced in Start, when GenerateDifficulty builds a new array from
        // the player's level.
        mission_difficulty = new int[] { 0, 0, 1, 1, 1, 2, 2, 2 };  //default difficulty
        // GenerateDifficulty overwrites every entry whose difficulty is 0, 1 or 2, and every
        // difficulty table it builds uses only those values.
        mission_level = new int[] { 0, 1, 2, 3, 4, 5, 6, 7}; //level assignments for set difficulties
        // DisplayMissions here replaces this; The_Mission_Generator reads it as set, so by default
        // every location is shown.
        mission_shown = new int[] { 1, 1, 1, 1, 1, 1, 1, 1 };

        locations = new GameObject[8]; //up to 8 locations
        xp_reward_mission = new int[8];
        cash_reward_mission = new int[8];
        mission_type_select = new int[8];
        type_mission = new string[8];
        clear_type_mission = new string[8];
        clear_total_mission = new int[8];
        infantry_onscreen_mission = new int[8];
        infantry_1_mission = new GameObject[8];
        infantry_2_mission = new GameObject[8];
        infantry_3_mission = new GameObject[8];
        sniper_onscreen_mission = new int[8];
        sniper_1_mission = new GameObject[8];
        sniper_2_mission = new GameObject[8];
        sniper_3_mission = new GameObject[8];
        vehicle_onscreen_mission = new int[8];
        vehicle_1_mission = new GameObject[8];
        vehicle_2_mission = new GameObject[8];
        vehicle_3_mission = new GameObject[8];
        aircraft_onscreen_mission = new int[8];
        aircraft_1_mission = new GameObject[8];
        aircraft_2_mission = new GameObject[8];
        aircraft_3_mission = new GameObject[8];
        vehicle_wait_time_mission = new float[8];
        aircraft_wait_time_mission = new float[8];
        total_enemies_mission = new int[8];
        time_mission = new float[8];
        defend_enemy_1_mission = new GameObject[8];
        defend_enemy_2_mission = new GameObject[8];
        defend_enemy_3_mission = new GameObject[8];
        defend_wave_enemy_amount_mission = new int[8];
        defend_max_waves_mission = new int[8];
        enemy_win_points_mission = new float[8];
        time_to_next_wave_mission = new float[8];

        descript_location_sentence = new string[3];
        descript_type_wave = new string[3];
        descript_type_time = new string[3];
        descript_type_clear = new string[3];
        descript_type_defend = new string[3];
        descript_difficulty = new string[5];
        decription_mission_all = new string[8];
        decription_mission_a = new string[8];
        decription_mission_b = new string[8];

        mapicon_blue = new GameObject[8];
        mapicon_orange = new GameObject[8];
        mapicon_red = new GameObject[8];
        mapicon = new GameObject[8];
        location_missionselector = new Mission_Selector_Infinite[8]; //8 possible locations found in window_root
        total_location_amount = 8;
    }
    public void Awake()
    {
        // Hides all three colored icons at each location so that none is visible until
        // SelectDifficultyIcon turns one on. Every slot must reference an object, or SetActive
        // throws.
        location_count = 0;
        while (location_count < total_location_amount)
        {
            mapicon_blue[location_count].SetActive(false);
            mapicon_orange[location_count].SetActive(false);
            mapicon_red[location_count].SetActive(false);
            location_count++;
        }

        // GameObject.Find needs the full hierarchy path. It returns null if any segment name
        // differs, including the one with spaces and parentheses.
        location_4_blocker = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/UIPanel (Clipped View)/UIGrid/location_04_blocker");
        location_5_blocker = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/UIPanel (Clipped View)/UIGrid/location_05_blocker");
        location_6_blocker = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/UIPanel (Clipped View)/UIGrid/location_06_blocker");
        location_7_blocker = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/UIPanel (Clipped View)/UIGrid/location_07_blocker");
    }
    public IEnumerator Start()
    {
        //randomly select a difficulty, and assign a level determined by mission difficulty
        GenerateDifficulty();

        //select mission types
        int sm = 0;
        // Mission types must be chosen after GenerateDifficulty, because SelectMissionType
        // branches on mission_level.
        while (sm < total_location_amount)
        {
            SelectMissionType(sm);
            sm = sm + 1;
        }

        //set up the total amount of enemies -  & regular missions
        tank_int = 0;
        while (tank_int < total_location_amount)
        {
            // The integer overload of Random.Range excludes its upper bound, so each entry becomes
            // 0 or 1.
            tank_template[tank_int] = Random.Range(0, 2);
            // Yielding 0 resumes on the next frame, so the loop takes one frame per location.
            yield return 0;
            tank_int = tank_int + 1;
        }

        // Waits a quarter second before the per-location missions are filled in.
        yield return new WaitForSeconds(0.25f);

        int rm = 0;
        while (rm < total_location_amount)
        {
            // Fills one location per frame. By now each location's type and level are set from the
            // earlier steps.
            RegularMission(rm);
            yield return 0;
            rm = rm + 1;
        }

        //create the description for easy, med, hard locations
        CreateDescription();
        DisplayMissions();
        //assign a boss mission
        BossMission();
    }
    public void Update()
    {
        //if language has changed, change the mission description
        if (Stuff.language_has_changed_missiondescrip)
        {
            // The flag is lowered before the rebuild, so the rebuild runs once per raise instead
            // of on every frame.
            Stuff.language_has_changed_missiondescrip = false;
            CreateDescription();
            // The shown locations' labels take the rebuilt descriptions.
            for (int i = 0; i < mission_shown.Length; i++) if (mission_shown[i] > 0) location_missionselector[i].LocationMissionText(i);
            // The map-icon flag is lowered here too, whether or not it was raised.
            Stuff.language_has_changed_mapicons = false;
        }
    }

    public void GenerateDifficulty()
    {

        //create a mission difficulty based on player level, store results
        if (Stuff.player_level <= 1)
        {
            // Tables by level: at 0 or 1, five easy and three medium, with no hard mission.
            mission_difficulty = new int[] { 0, 0, 0, 0, 0, 1, 1, 1 };//level 0,1
        }
        
        else if (Stuff.player_level == 2)
        {
            // Level 2 gives four easy and four medium.
            mission_difficulty = new int[] { 0, 0, 0, 0, 1, 1, 1, 1, };//level 2
        }
        
        else if (Stuff.player_level == 3)
        {
            // Level 3 gives three easy, four medium and one hard.
            mission_difficulty = new int[] { 0, 0, 0, 1, 1, 1, 1, 2 };//level 3
        }
        
        else if (Stuff.player_level == 4 || Stuff.player_level == 5)
        {
            // Levels 4 and 5 give three easy, three medium and two hard.
            mission_difficulty = new int[] { 0, 0, 0, 1, 1, 1, 2, 2 };//level 4-5
        }
        
        else
        {
            // Any other level gives two easy, four medium and two hard.
            mission_difficulty = new int[] { 0, 0, 1, 1, 1, 1, 2, 2 };//level 6-24
        }
        
        RandFuncs.Shuffle(mission_difficulty);
        // Arrays are reference types, so the saved field and mission_difficulty now point to the
        // same array. A later change through either one shows in both.
        Stuff.random_difficulties_SAVED = mission_difficulty;

        //set the mission levels
        for (int a = 0; a < total_location_amount; a++)
        {
            if (mission_difficulty[a] == 0)
            {
                // Easy range, with integer division and an exclusive upper bound. At level 10 the
                // range is 5 to 5 + 2, so the result is 5 or 6. At level 3 both bounds are 1, so
                // there is no spread and the result is 1. At level 0 both bounds are 0.
                mission_level[a] = Random.Range(Mathf.FloorToInt(Stuff.player_level / 2), (Mathf.FloorToInt(Stuff.player_level / 2)) + (Mathf.RoundToInt(Stuff.player_level / 5)));
                // Only a negative player level can push the result below zero.
                if(mission_level[a] < 0)
                {
                    mission_level[a] = 0;
                }
            }
            else if (mission_difficulty[a] == 1)
            {
                // Medium range, from the level minus level/6 up to the level itself, because the
                // upper bound is exclusive. At level 12 the result is 10, 11 or 12. At levels 1 to
                // 5 it equals the player level.
                mission_level[a] = Random.Range(Stuff.player_level - ((Mathf.FloorToInt(Stuff.player_level / 6))), (Stuff.player_level + 1));
            }
            else if (mission_difficulty[a] == 2)
            {
                // Hard is always one level above the player, so at level 0 it is 1.
                mission_level[a] = Stuff.player_level + 1;
            }
        }

        //then select the icon for difficulty
        SelectDifficultyIcon();
    }
    //show difficulty icons in missions
    public void SelectDifficultyIcon()
    {
        for (int a = 0; a < total_location_amount; a++)
        {
            // Reads the saved array, which is the same object GenerateDifficulty just filled. Any
            // value outside 0 to 2 leaves that location's icons as they were.
            int difficulty = Stuff.random_difficulties_SAVED[a];
            //EASY DIFF
            if (difficulty == 0)
            {
                mapicon_blue[a].SetActive(true);
                mapicon_orange[a].SetActive(false);
                mapicon_red[a].SetActive(false);
            }

            //MID DIFF
            else if (difficulty == 1)
            {
                mapicon_blue[a].SetActive(false);
                mapicon_orange[a].SetActive(true);
                mapicon_red[a].SetActive(false);
            }

            //HARD DIFF
            else if (difficulty == 2)
            {
                mapicon_blue[a].SetActive(false);
                mapicon_orange[a].SetActive(false);
                mapicon_red[a].SetActive(true);
            }
        }
    }
    
    //select a random mission type
    public void SelectMissionType(int location_ID)
    {
        // The integer range 0 to 8 excludes 8, so the roll is one of eight values, 0 to 7.
        mission_type_select[location_ID] = Random.Range(0, 8);

        //at level 0 (tutorial), there will only be wave, time, defend missions
        if (mission_level[location_ID] <= 0)
        {
            // At mission level 0 or below, rolls 0, 1 and 4 give WAVE (3 in 8), rolls 2, 3 and 5
            // give TIME (3 in 8), and rolls 6 and 7 give DEFEND (2 in 8).
            if (mission_type_select[location_ID] == 0 ||
                mission_type_select[location_ID] == 1)
            {
                type_mission[location_ID] = "WAVE";
                // Non-CLEAR missions always get an empty clear type, so a value left over from an
                // earlier roll never carries into this slot.
                clear_type_mission[location_ID] = string.Empty;
            }
            else if (mission_type_select[location_ID] == 2 ||
                     mission_type_select[location_ID] == 3)
            {
                type_mission[location_ID] = "TIME";
                clear_type_mission[location_ID] = string.Empty;
            }
            else if (mission_type_select[location_ID] == 4)
            {
                type_mission[location_ID] = "WAVE";
                clear_type_mission[location_ID] = string.Empty;
            }
            else if (mission_type_select[location_ID] == 5)
            {
                type_mission[location_ID] = "TIME";
                clear_type_mission[location_ID] = string.Empty;
            }
            else if (mission_type_select[location_ID] == 6 ||
                     mission_type_select[location_ID] == 7)
            {
                type_mission[location_ID] = "DEFEND";
                clear_type_mission[location_ID] = string.Empty;
            }
        }

        //at levels 1-4, clears are sniper clears (aircraft clears at level 4)
        else if (mission_level[location_ID] < 5 && mission_level[location_ID] > 0)
        {
            // At levels 1 to 4, rolls 0 and 1 give WAVE, 2 and 3 give TIME, 4 and 5 give a sniper
            // CLEAR, and 7 gives DEFEND.
            if (mission_type_select[location_ID] == 0 ||
                mission_type_select[location_ID] == 1)
            {
                type_mission[location_ID] = "WAVE";
                clear_type_mission[location_ID] = string.Empty;
            }
            else if (mission_type_select[location_ID] == 2 ||
                     mission_type_select[location_ID] == 3)
            {
                type_mission[location_ID] = "TIME";
                clear_type_mission[location_ID] = string.Empty;
            }
            else if (mission_type_select[location_ID] == 4)
            {
                type_mission[location_ID] = "CLEAR";
                clear_type_mission[location_ID] = "SNIPER";
            }
            else if (mission_type_select[location_ID] == 5)
            {
                type_mission[location_ID] = "CLEAR";
                clear_type_mission[location_ID] = "SNIPER";
            }
            else if (mission_type_select[location_ID] == 6)
            {
                // An aircraft clear needs mission level exactly 4. At levels 1 to 3 this roll
                // falls back to WAVE, which raises WAVE to 3 in 8 there.
                if (mission_level[location_ID] == 4)
                {
                    type_mission[location_ID] = "CLEAR";
                    clear_type_mission[location_ID] = "AIRCRAFT";
                }
                else
                {
                    type_mission[location_ID] = "WAVE";
                    clear_type_mission[location_ID] = string.Empty;
                }
            }
            else if (mission_type_select[location_ID] == 7)
            {
                type_mission[location_ID] = "DEFEND";
                clear_type_mission[location_ID] = string.Empty;
            }
        }
        
        //from level 5, there will be sniper, vehicle and aircraft clears
        else
        {
            // At level 5 and above, each clear type has one roll out of eight: 4 gives SNIPER, 5
            // gives VEHICLE and 6 gives AIRCRAFT. WAVE and TIME keep two rolls each, and DEFEND
            // keeps one.
            if (mission_type_select[location_ID] == 0 ||
                mission_type_select[location_ID] == 1)
            {
                type_mission[location_ID] = "WAVE";
                clear_type_mission[location_ID] = string.Empty;
            }
            else if (mission_type_select[location_ID] == 2 ||
                     mission_type_select[location_ID] == 3)
            {
                type_mission[location_ID] = "TIME";
                clear_type_mission[location_ID] = string.Empty;
            }
            else if (mission_type_select[location_ID] == 4)
            {
                type_mission[location_ID] = "CLEAR";
                clear_type_mission[location_ID] = "SNIPER";
            }
            else if (mission_type_select[location_ID] == 5)
            {
                type_mission[location_ID] = "CLEAR";
                clear_type_mission[location_ID] = "VEHICLE";
            }
            else if (mission_type_select[location_ID] == 6)
            {
                type_mission[location_ID] = "CLEAR";
                clear_type_mission[location_ID] = "AIRCRAFT";
            }
            else if (mission_type_select[location_ID] == 7)
            {
                type_mission[location_ID] = "DEFEND";
                clear_type_mission[location_ID] = string.Empty;
            }
        }
    }
}

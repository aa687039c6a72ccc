/*
 * Shows progress toward one achievement tier on a list entry. Start picks the tier's target count
 * and the matching player statistic from the GameObject's own name. CalcPercent then turns that
 * pair into a whole-number percentage label or, once the target is reached, into a full blue bar
 * showing "100%". Statistics are read from Stuff.mg_player_array only once, at Start, so the entry
 * does not change if the statistic grows while it is shown.
 */
using System;
[System.Serializable()]
public class achievement_list : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Only HundredPercent changes the two backgrounds, so an entry below its target keeps their
    /// scene scale.
    /// </summary>
    public UnityEngine.Transform background_blue;

    public UnityEngine.Transform background_grey;

    public UILabel label_percent;

    /// <summary>
    /// Progress as a float percentage; set only when the target is not yet reached.
    /// </summary>
    public float percent;

    /// <summary>
    /// Target count for this tier; it and stat_amount both start at 0.
    /// </summary>
    public float achievement_amount;

    public float stat_amount;

    public virtual void Awake()
    {
        // Transform.Find searches direct children by name and returns null when there is none. For
        // the backgrounds the null only shows up later in HundredPercent, but a missing
        // Label_percent makes its GetComponent call throw here.
        this.background_blue = this.transform.Find("Background_blue");
        this.background_grey = this.transform.Find("Background_grey");
        this.label_percent = ((UILabel)this.transform.Find("Label_percent").GetComponent(typeof(UILabel)));
    }

    public virtual void Start()
    {
        // Matching is on the exact object name. Tiers of one statistic share an array index and
        // differ only in target. A name not listed leaves both values at 0, and since 0 >= 0,
        // CalcPercent then shows 100%.
        switch (this.name)
        {
            // Air strikes read index 15, with targets 5, 15, 50, 150 and 300 across five tiers.
            case "air_strike_01":
                this.achievement_amount = 5;
                this.stat_amount = Stuff.mg_player_array[15];
                break;
            case "air_strike_02":
                this.achievement_amount = 15;
                this.stat_amount = Stuff.mg_player_array[15];
                break;
            case "air_strike_03":
                this.achievement_amount = 50;
                this.stat_amount = Stuff.mg_player_array[15];
                break;
            case "air_strike_04":
                this.achievement_amount = 150;
                this.stat_amount = Stuff.mg_player_array[15];
                break;
            case "air_strike_05":
                this.achievement_amount = 300;
                this.stat_amount = Stuff.mg_player_array[15];
                break;
            // Aircraft kills read index 7.
            case "aircraft_kills_01":
                this.achievement_amount = 20;
                this.stat_amount = Stuff.mg_player_array[7];
                break;
            case "aircraft_kills_02":
                this.achievement_amount = 50;
                this.stat_amount = Stuff.mg_player_array[7];
                break;
            case "aircraft_kills_03":
                this.achievement_amount = 200;
                this.stat_amount = Stuff.mg_player_array[7];
                break;
            case "aircraft_kills_04":
                this.achievement_amount = 500;
                this.stat_amount = Stuff.mg_player_array[7];
                break;
            case "aircraft_kills_05":
                this.achievement_amount = 1000;
                this.stat_amount = Stuff.mg_player_array[7];
                break;
            // Boss kills read index 9.
            case "boss_kills_01":
                this.achievement_amount = 10;
                this.stat_amount = Stuff.mg_player_array[9];
                break;
            case "boss_kills_02":
                this.achievement_amount = 30;
                this.stat_amount = Stuff.mg_player_array[9];
                break;
            case "boss_kills_03":
                this.achievement_amount = 100;
                this.stat_amount = Stuff.mg_player_array[9];
                break;
            case "boss_kills_04":
                this.achievement_amount = 250;
                this.stat_amount = Stuff.mg_player_array[9];
                break;
            case "boss_kills_05":
                this.achievement_amount = 500;
                this.stat_amount = Stuff.mg_player_array[9];
                break;
            // Headshots read index 3.
            case "headshots_01":
                this.achievement_amount = 20;
                this.stat_amount = Stuff.mg_player_array[3];
                break;
            case "headshots_02":
                this.achievement_amount = 50;
                this.stat_amount = Stuff.mg_player_array[3];
                break;
            case "headshots_03":
                this.achievement_amount = 200;
                this.stat_amount = Stuff.mg_player_array[3];
                break;
            case "headshots_04":
                this.achievement_amount = 500;
                this.stat_amount = Stuff.mg_player_array[3];
                break;
            case "headshots_05":
                this.achievement_amount = 1000;
                this.stat_amount = Stuff.mg_player_array[3];
                break;
            // Medkits read index 14.
            case "medkit_01":
                this.achievement_amount = 5;
                this.stat_amount = Stuff.mg_player_array[14];
                break;
            case "medkit_02":
                this.achievement_amount = 15;
                this.stat_amount = Stuff.mg_player_array[14];
                break;
            case "medkit_03":
                this.achievement_amount = 50;
                this.stat_amount = Stuff.mg_player_array[14];
                break;
            case "medkit_04":
                this.achievement_amount = 150;
                this.stat_amount = Stuff.mg_player_array[14];
                break;
            case "medkit_05":
                this.achievement_amount = 300;
                this.stat_amount = Stuff.mg_player_array[14];
                break;
            // Missions played read index 12.
            case "missions_played_01":
                this.achievement_amount = 10;
                this.stat_amount = Stuff.mg_player_array[12];
                break;
            case "missions_played_02":
                this.achievement_amount = 25;
                this.stat_amount = Stuff.mg_player_array[12];
                break;
            case "missions_played_03":
                this.achievement_amount = 100;
                this.stat_amount = Stuff.mg_player_array[12];
                break;
            case "missions_played_04":
                this.achievement_amount = 250;
                this.stat_amount = Stuff.mg_player_array[12];
                break;
            case "missions_played_05":
                this.achievement_amount = 500;
                this.stat_amount = Stuff.mg_player_array[12];
                break;
            // Sniper kills read index 5.
            case "sniper_kills_01":
                this.achievement_amount = 20;
                this.stat_amount = Stuff.mg_player_array[5];
                break;
            case "sniper_kills_02":
                this.achievement_amount = 50;
                this.stat_amount = Stuff.mg_player_array[5];
                break;
            case "sniper_kills_03":
                this.achievement_amount = 200;
                this.stat_amount = Stuff.mg_player_array[5];
                break;
            case "sniper_kills_04":
                this.achievement_amount = 500;
                this.stat_amount = Stuff.mg_player_array[5];
                break;
            case "sniper_kills_05":
                this.achievement_amount = 1000;
                this.stat_amount = Stuff.mg_player_array[5];
                break;
            // Soldier kills read index 4.
            case "soldier_kills_01":
                this.achievement_amount = 20;
                this.stat_amount = Stuff.mg_player_array[4];
                break;
            case "soldier_kills_02":
                this.achievement_amount = 50;
                this.stat_amount = Stuff.mg_player_array[4];
                break;
            case "soldier_kills_03":
                this.achievement_amount = 200;
                this.stat_amount = Stuff.mg_player_array[4];
                break;
            case "soldier_kills_04":
                this.achievement_amount = 500;
                this.stat_amount = Stuff.mg_player_array[4];
                break;
            case "soldier_kills_05":
                this.achievement_amount = 1000;
                this.stat_amount = Stuff.mg_player_array[4];
                break;
            // Successful missions read index 16.
            case "successful_missions_01":
                this.achievement_amount = 10;
                this.stat_amount = Stuff.mg_player_array[16];
                break;
            case "successful_missions_02":
                this.achievement_amount = 25;
                this.stat_amount = Stuff.mg_player_array[16];
                break;
            case "successful_missions_03":
                this.achievement_amount = 100;
                this.stat_amount = Stuff.mg_player_array[16];
                break;
            case "successful_missions_04":
                this.achievement_amount = 250;
                this.stat_amount = Stuff.mg_player_array[16];
                break;
            case "successful_missions_05":
                this.achievement_amount = 500;
                this.stat_amount = Stuff.mg_player_array[16];
                break;
            // Tank kills read index 6.
            case "tank_kills_01":
                this.achievement_amount = 20;
                this.stat_amount = Stuff.mg_player_array[6];
                break;
            case "tank_kills_02":
                this.achievement_amount = 50;
                this.stat_amount = Stuff.mg_player_array[6];
                break;
            case "tank_kills_03":
                this.achievement_amount = 200;
                this.stat_amount = Stuff.mg_player_array[6];
                break;
            case "tank_kills_04":
                this.achievement_amount = 500;
                this.stat_amount = Stuff.mg_player_array[6];
                break;
            case "tank_kills_05":
                this.achievement_amount = 1000;
                this.stat_amount = Stuff.mg_player_array[6];
                break;
            // Total kills read index 2 and have seven tiers, from 50 up to 50000, instead of five.
            case "total_kills_01":
                this.achievement_amount = 50;
                this.stat_amount = Stuff.mg_player_array[2];
                break;
            case "total_kills_02":
                this.achievement_amount = 200;
                this.stat_amount = Stuff.mg_player_array[2];
                break;
            case "total_kills_03":
                this.achievement_amount = 700;
                this.stat_amount = Stuff.mg_player_array[2];
                break;
            case "total_kills_04":
                this.achievement_amount = 2000;
                this.stat_amount = Stuff.mg_player_array[2];
                break;
            case "total_kills_05":
                this.achievement_amount = 5000;
                this.stat_amount = Stuff.mg_player_array[2];
                break;
            case "total_kills_06":
                this.achievement_amount = 15000;
                this.stat_amount = Stuff.mg_player_array[2];
                break;
            case "total_kills_07":
                this.achievement_amount = 50000;
                this.stat_amount = Stuff.mg_player_array[2];
                break;
        }
        // Runs once, after Start has chosen the target and statistic.
        this.CalcPercent();
    }

    public virtual void CalcPercent()
    {
        // A count at or above the target takes the full-bar path, so the label never shows more
        // than 100%.
        if (this.stat_amount >= this.achievement_amount)
        {
            this.HundredPercent();
        }
        else
        {
            // Example: 37 headshots against a target of 50 gives 74. Floor in the label means 199
            // of 200, which is 99.5, shows 99% rather than rounding up.
            this.percent = this.stat_amount / this.achievement_amount * 100;
            this.label_percent.text = UnityEngine.Mathf.Floor(this.percent) + "%";
        }
    }

    public virtual void HundredPercent()
    {
        // A scale of zero hides the grey background, and the blue one is stretched to 800 by 100.
        this.background_grey.transform.localScale = new UnityEngine.Vector3(0, 0, 1);
        this.background_blue.transform.localScale = new UnityEngine.Vector3(800, 100, 1);
        this.label_percent.text = "100%";
    }
}

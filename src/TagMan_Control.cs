/*
 * Pulls tuning numbers from the tag manager singleton and copies the acceptable ones into the
 * static TagMan settings: daily bonus adjustments, FB_ rewards, gold rewards, repair cost, money
 * and XP multipliers per level band, and unit health factors. Start schedules CheckTagMan every
 * 0.1 seconds. Each of the first seven calls rereads every key into this component's public
 * fields, then copies each value into TagMan only if it passes a sign check, so a rejected read
 * leaves TagMan's current value in place. The seventh call then runs TrackTagMan, which reports
 * the resulting TagMan values through Track.TagManValue.
 */
using UnityEngine;

public class TagMan_Control : MonoBehaviour
{
	/// <summary>
	/// These defaults only show until the first CheckTagMan call overwrites each field with a raw
	/// read, zero included; TagMan, not these fields, holds the values that passed the checks.
	/// </summary>
	public float repair_cost_f = 0.5f;
	
	public int dailybonus_money_adjust = 0;
	public int dailybonus_gold_adjust = 0;
	
	public int FB_logreward_money = 10000;
	public int FB_logreward_gold = 25;
	public int FB_invite_reward = 25;
	public int FB_energy_gift = 3;
	public int FB_Like_reward = 5000;
	
	public int goldreward_med = 0;
	public int goldreward_hard = 1;
	public int goldreward_boss = 2;
	
	public float reward_money_f_L1_4 = 1.0f;
	public float reward_money_f_L5_8 = 1.0f;
	public float reward_money_f_L9_12 = 1.0f;
	public float reward_money_f_L13_16 = 1.0f;
	public float reward_money_f_L17_20 = 1.0f;
	
	public float reward_xp_f_L1_4 = 1.0f;
	public float reward_xp_f_L5_8 = 1.0f;
	public float reward_xp_f_L9_12 = 1.0f;
	public float reward_xp_f_L13_16 = 1.0f;
	public float reward_xp_f_L17_20 = 1.0f;
	
	public float infantry_health_factor = 1;
	public float tank_health_factor = 1;
	public float aircraft_health_factor = 1;
	public float sniper_health_factor = 1;
	
	
	/// <summary>
	/// Number of completed reads, from 0 up to 7; reaching 7 stops further reads and triggers the
	/// single report.
	/// </summary>
	public int check_count = 0;
	
	
	public void Start () 
	{
		// Zero delay makes the first read immediate, and with a 0.1 s period the seven reads span
		// about 0.6 s. After that the invocation keeps firing, but each call does nothing.
		InvokeRepeating("CheckTagMan", 0, 0.1f);
	}
	
public void CheckTagMan () 
{
	// All seven passes reread every key, so for each key TagMan ends up with the last read that
	// passed its check.
	if(check_count<7)
	{check_count++;

dailybonus_money_adjust = (int)GTM_Singleton<TagManagerObject>.Instance.GetLong("dailybonus_money_adjust");
dailybonus_gold_adjust = (int)GTM_Singleton<TagManagerObject>.Instance.GetLong("dailybonus_gold_adjust");

FB_logreward_money = (int)GTM_Singleton<TagManagerObject>.Instance.GetLong("FB_logreward_money");
FB_logreward_gold = (int)GTM_Singleton<TagManagerObject>.Instance.GetLong("FB_logreward_gold");
FB_invite_reward = (int)GTM_Singleton<TagManagerObject>.Instance.GetLong("FB_invite_reward");
FB_energy_gift = (int)GTM_Singleton<TagManagerObject>.Instance.GetLong("FB_energy_gift");
FB_Like_reward = (int)GTM_Singleton<TagManagerObject>.Instance.GetLong("FB_Like_reward");

goldreward_med = (int)GTM_Singleton<TagManagerObject>.Instance.GetLong("goldreward_med");
goldreward_hard = (int)GTM_Singleton<TagManagerObject>.Instance.GetLong("goldreward_hard");
goldreward_boss = (int)GTM_Singleton<TagManagerObject>.Instance.GetLong("goldreward_boss");



repair_cost_f = (float)GTM_Singleton<TagManagerObject>.Instance.GetDouble("repair_cost_f");

reward_money_f_L1_4		= (float)GTM_Singleton<TagManagerObject>.Instance.GetDouble("reward_money_f_L1_4");
reward_money_f_L5_8		= (float)GTM_Singleton<TagManagerObject>.Instance.GetDouble("reward_money_f_L5_8");
reward_money_f_L9_12	= (float)GTM_Singleton<TagManagerObject>.Instance.GetDouble("reward_money_f_L9_12");
reward_money_f_L13_16	= (float)GTM_Singleton<TagManagerObject>.Instance.GetDouble("reward_money_f_L13_16");
reward_money_f_L17_20	= (float)GTM_Singleton<TagManagerObject>.Instance.GetDouble("reward_money_f_L17_20");

reward_xp_f_L1_4		= (float)GTM_Singleton<TagManagerObject>.Instance.GetDouble("reward_xp_f_L1_4");
reward_xp_f_L5_8		= (float)GTM_Singleton<TagManagerObject>.Instance.GetDouble("reward_xp_f_L5_8");
reward_xp_f_L9_12		= (float)GTM_Singleton<TagManagerObject>.Instance.GetDouble("reward_xp_f_L9_12");
reward_xp_f_L13_16		= (float)GTM_Singleton<TagManagerObject>.Instance.GetDouble("reward_xp_f_L13_16");
reward_xp_f_L17_20		= (float)GTM_Singleton<TagManagerObject>.Instance.GetDouble("reward_xp_f_L17_20");


infantry_health_factor = (float)GTM_Singleton<TagManagerObject>.Instance.GetDouble("infantry_health_factor");
tank_health_factor = (float)GTM_Singleton<TagManagerObject>.Instance.GetDouble("tank_health_factor");
aircraft_health_factor = (float)GTM_Singleton<TagManagerObject>.Instance.GetDouble("aircraft_health_factor");
sniper_health_factor = (float)GTM_Singleton<TagManagerObject>.Instance.GetDouble("sniper_health_factor");


//copy only if non zero, local has pretty stable backups too, just in case pulls are faulty
if(dailybonus_money_adjust < 0 || dailybonus_money_adjust > 0){TagMan.dailybonus_money_adjust = dailybonus_money_adjust;}
// Daily bonus adjustments may be negative, so only a read of exactly zero is skipped: -200 is
// copied, while 0 leaves TagMan's value as it was.
if(dailybonus_gold_adjust < 0 || dailybonus_gold_adjust > 0){TagMan.dailybonus_gold_adjust = dailybonus_gold_adjust;}

// From here on a value must be strictly positive to be copied; a zero or negative read, such as
// goldreward_med coming back as 0, keeps TagMan's existing value.
if(FB_logreward_money > 0){TagMan.FB_logreward_money = FB_logreward_money;}
if(FB_logreward_gold > 0){TagMan.FB_logreward_gold = FB_logreward_gold;}
if(FB_invite_reward > 0){TagMan.FB_invite_reward = FB_invite_reward;}
if(FB_energy_gift > 0){TagMan.FB_energy_gift = FB_energy_gift;}
if(FB_Like_reward > 0){TagMan.FB_Like_reward = FB_Like_reward;}

if(goldreward_med > 0){TagMan.goldreward_med = goldreward_med;}
if(goldreward_hard > 0){TagMan.goldreward_hard = goldreward_hard;}
if(goldreward_boss > 0){TagMan.goldreward_boss = goldreward_boss;}


// The same positive-only rule applies here, so no read can set TagMan.repair_cost_f to zero or
// below.
if(repair_cost_f > 0){TagMan.repair_cost_f = repair_cost_f;}
	
if(reward_money_f_L1_4 > 0){TagMan.reward_money_f_L1_4 = reward_money_f_L1_4;}  //>0 so you can't run out of cash!
if(reward_money_f_L5_8 > 0){TagMan.reward_money_f_L5_8 = reward_money_f_L5_8;}		
if(reward_money_f_L9_12 > 0){TagMan.reward_money_f_L9_12 = reward_money_f_L9_12;}		
if(reward_money_f_L13_16 > 0){TagMan.reward_money_f_L13_16 = reward_money_f_L13_16;}		
if(reward_money_f_L17_20 > 0){TagMan.reward_money_f_L17_20 = reward_money_f_L17_20;}

// XP multipliers follow the same positive-only rule as the money multipliers above.
if(reward_xp_f_L1_4 > 0){TagMan.reward_xp_f_L1_4 = reward_xp_f_L1_4;}		
if(reward_xp_f_L5_8 > 0){TagMan.reward_xp_f_L5_8 = reward_xp_f_L5_8;}		
if(reward_xp_f_L9_12 > 0){TagMan.reward_xp_f_L9_12 = reward_xp_f_L9_12;}		
if(reward_xp_f_L13_16 > 0){TagMan.reward_xp_f_L13_16 = reward_xp_f_L13_16;}		
if(reward_xp_f_L17_20 > 0){TagMan.reward_xp_f_L17_20 = reward_xp_f_L17_20;}




// Health factors are copied only when positive, so no read can zero or invert a unit type's factor
// in TagMan.
if(infantry_health_factor > 0){TagMan.infantry_health_factor = infantry_health_factor;}
if(tank_health_factor > 0){TagMan.tank_health_factor = tank_health_factor;}
if(aircraft_health_factor > 0){TagMan.aircraft_health_factor = aircraft_health_factor;}
if(sniper_health_factor > 0){TagMan.sniper_health_factor = sniper_health_factor;}

// Runs on the seventh pass only, after that pass's copies, so the report reflects the final TagMan
// values, including local ones kept for rejected keys.
if(check_count == 7){TrackTagMan();} //reports the values after the last read


	
}
}



	/// <summary>
	/// Sends one Track.TagManValue event per setting, keyed as "TagMan:" plus the field name,
	/// reading TagMan's static values rather than this component's raw reads.
	/// </summary>
	public void TrackTagMan()
	{
		
Track.TagManValue("TagMan:repair_cost_f", 
TagMan.repair_cost_f);

Track.TagManValue("TagMan:dailybonus_money_adjust", 
TagMan.dailybonus_money_adjust);

Track.TagManValue("TagMan:dailybonus_gold_adjust", 
TagMan.dailybonus_gold_adjust);


Track.TagManValue("TagMan:FB_logreward_money", 
TagMan.FB_logreward_money);

Track.TagManValue("TagMan:FB_logreward_gold", 
TagMan.FB_logreward_gold);

Track.TagManValue("TagMan:FB_invite_reward", 
TagMan.FB_invite_reward);

Track.TagManValue("TagMan:FB_energy_gift", 
TagMan.FB_energy_gift);

Track.TagManValue("TagMan:FB_Like_reward", 
TagMan.FB_Like_reward);


Track.TagManValue("TagMan:goldreward_med", 
TagMan.goldreward_med);

Track.TagManValue("TagMan:goldreward_hard", 
TagMan.goldreward_hard);

Track.TagManValue("TagMan:goldreward_boss", 
TagMan.goldreward_boss);



// Money multipliers for each level band, then XP multipliers and health factors, are reported in
// the same order they were read.
Track.TagManValue("TagMan:reward_money_f_L1_4", 
TagMan.reward_money_f_L1_4);

Track.TagManValue("TagMan:reward_money_f_L5_8", 
TagMan.reward_money_f_L5_8);

Track.TagManValue("TagMan:reward_money_f_L9_12", 
TagMan.reward_money_f_L9_12);

Track.TagManValue("TagMan:reward_money_f_L13_16", 
TagMan.reward_money_f_L13_16);

Track.TagManValue("TagMan:reward_money_f_L17_20", 
TagMan.reward_money_f_L17_20);



Track.TagManValue("TagMan:reward_xp_f_L1_4", 
TagMan.reward_xp_f_L1_4);

Track.TagManValue("TagMan:reward_xp_f_L5_8", 
TagMan.reward_xp_f_L5_8);

Track.TagManValue("TagMan:reward_xp_f_L9_12", 
TagMan.reward_xp_f_L9_12);

Track.TagManValue("TagMan:reward_xp_f_L13_16", 
TagMan.reward_xp_f_L13_16);

Track.TagManValue("TagMan:reward_xp_f_L17_20", 
TagMan.reward_xp_f_L17_20);



Track.TagManValue("TagMan:infantry_health_factor", 
TagMan.infantry_health_factor);

Track.TagManValue("TagMan:tank_health_factor", 
TagMan.tank_health_factor);

Track.TagManValue("TagMan:aircraft_health_factor", 
TagMan.aircraft_health_factor);

Track.TagManValue("TagMan:sniper_health_factor", 
TagMan.sniper_health_factor);

	}
	
	
}

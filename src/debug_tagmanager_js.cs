/*
 * Writes Stuff.netVerified and a set of TagMan values, such as reward factors, bonus amounts and
 * enemy health factors, to a UILabel every frame, one name and value per line. Nothing here
 * assigns thistext, so the label must be set in the inspector before Update first runs.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class debug_tagmanager_js : MonoBehaviour
{
    public UILabel thistext;
    public int tagman_count;

    public virtual void Update()
    {
        // The string is rebuilt every frame from the current static values, so any change to
        // TagMan or Stuff.netVerified shows on the next frame. Each value is shown in its default
        // string form.
        thistext.text = "Stuff.netVerified = " + Stuff.netVerified + "\nTagMan.current_version:  " + TagMan.current_version + "\nrepair_cost_f:  " + TagMan.repair_cost_f + "\ndailybonus_money_adjust:  " + TagMan.dailybonus_money_adjust + "\ndailybonus_gold_adjust:  " + TagMan.dailybonus_gold_adjust + "\nFB_logreward_money:  " + TagMan.FB_logreward_money + "\nFB_logreward_gold:  " + TagMan.FB_logreward_gold + "\nFB_invite_reward:  " + TagMan.FB_invite_reward + "\nFB_energy_gift:  " + TagMan.FB_energy_gift + "\nFB_Like_reward:  " + TagMan.FB_Like_reward + "\ngoldreward_med:  " + TagMan.goldreward_med + "\ngoldreward_hard:  " + TagMan.goldreward_hard + "\ngoldreward_boss:  " + TagMan.goldreward_boss + "\nreward_money_f_L1_4:  " + TagMan.reward_money_f_L1_4 + "\nreward_money_f_L5_8:  " + TagMan.reward_money_f_L5_8 + "\nreward_money_f_L9_12:  " + TagMan.reward_money_f_L9_12 + "\nreward_money_f_L13_16:  " + TagMan.reward_money_f_L13_16 + "\nreward_money_f_L17_20:  " + TagMan.reward_money_f_L17_20 + "\nreward_xp_f_L1_4:  " + TagMan.reward_xp_f_L1_4 + "\nreward_xp_f_L5_8:  " + TagMan.reward_xp_f_L5_8 + "\nreward_xp_f_L9_12:  " + TagMan.reward_xp_f_L9_12 + "\nreward_xp_f_L13_16:  " + TagMan.reward_xp_f_L13_16 + "\nreward_xp_f_L17_20:  " + TagMan.reward_xp_f_L17_20 + "\ninfantry_health_factor:  " + TagMan.infantry_health_factor + "\ntank_health_factor:  " + TagMan.tank_health_factor + "\naircraft_health_factor:  " + TagMan.aircraft_health_factor + "\nsniper_health_factor:  " + TagMan.sniper_health_factor;
    }
}

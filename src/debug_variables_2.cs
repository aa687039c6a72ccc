/*
 * Every frame, writes timing and state values to a UILabel: the unbiased clock's time and day of
 * year next to the device clock's day of year, Stuff's timer debug fields, and a few equip
 * entries.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class debug_variables_2 : MonoBehaviour
{
    public UILabel thistext;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // UnbiasedTime.Instance.Now() is called twice, so the time line and the day-of-year line
        // can come from slightly different moments.
        thistext.text = "UnbiasedTime.Instance.Now(): " + UnbiasedTime.Instance.Now() + "\nday of year:  " + UnbiasedTime.Instance.Now().DayOfYear + "\nday of year JS:  " + DateTime.Now.DayOfYear + "\nStuff.formatted_timewait:  " + Stuff.formatted_timewait + "\ndebug_unbiasedTimerEndTimestamp:  " + Stuff.debug_unbiasedTimerEndTimestamp + "\ndebug_unbiasedRemaining:  " + Stuff.debug_unbiasedRemaining + "\ndebug_totalseconds:  " + Stuff.debug_totalseconds + "\nStuff.energy_rewarded:  " + Stuff.energy_rewarded + "\n\nStuff.equip[0]:  " + Stuff.equip[0] + "\nStuff.equip[2]:  " + Stuff.equip[2] + "\n\nStuff.equip[12]:  " + Stuff.equip[12] + "\nStuff.equip[14]:  " + Stuff.equip[14] + "\nStuff.warmap_loaded:  " + Stuff.warmap_loaded;
    }
}

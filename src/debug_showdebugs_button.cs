/*
 * Every 0.1 s, shows this button only while the button panel sits at local x of -650 and hides it
 * otherwise. A click changes saved values in Stuff: it takes one from equip[11], rebuilds
 * equip[31], marks a mission as just played, and adds 2000 to mg_player_array[0] and to the value
 * stored in equip[1].
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class debug_showdebugs_button : MonoBehaviour
{
    public GameObject debugs_text;
    public GameObject debugs_text_2;
    public GameObject this_button;
    public GameObject button_panel;
    public bool icon_on;
    public debug_showdebugs_button()
    {
        icon_on = true;
    }

    public virtual void Awake()
    {
        this_button = this.gameObject;
        button_panel = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_buttons");
    }

    public virtual void Start()
    {
        InvokeRepeating("FreqInvoke", 0.1f, 0.1f);
    }

    public virtual void FreqInvoke()
    {
        // icon_on holds the last state set, so SetActive runs only when the panel's position
        // crosses into or out of -650.
        if (button_panel.transform.localPosition.x != - 650 && icon_on)
        {
            icon_on = false;
            this_button.SetActive(false);
        }
        if (button_panel.transform.localPosition.x == - 650 && !icon_on)
        {
            icon_on = true;
            this_button.SetActive(true);
        }
    }

    public virtual void OnClick()
    {
        // Clamped at zero, then equip[31] is rebuilt as 31 times equip[11], the same relation
        // energybar_meter checks; for example 3 becomes 2 and equip[31] becomes 62.
        Stuff.equip[11] = Stuff.equip[11] - 1;
        if (Stuff.equip[11] < 0) Stuff.equip[11] = 0;
        Stuff.equip[31] = Stuff.equip[11] * 31;
        Stuff.just_played_mission = true;
        // equip[1] is kept as (value + 1287) * 3; for example 3900 reads back as 13, gains 2000 to
        // make 2013, and is stored as 9900. Integer division drops any remainder, and a negative
        // result counts as zero.
        int xp = Stuff.equip[1] / 3 - 1287;
        if (xp < 0) xp = 0;
        Stuff.mg_player_array[0] = Stuff.mg_player_array[0] + 2000;
        xp += 2000;
        Stuff.equip[1] = (xp + 1287) * 3;
    }
}

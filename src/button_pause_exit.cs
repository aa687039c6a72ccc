/*
 * Leaves the mission for the war map from the pause menu. It ends the pause, saves the loadout,
 * flags the exit and shows a loading label. It may then spend one unit of Stuff.equip slot 11,
 * sends tracking data and loads the map scene. Start arms that charge only 30 seconds after the
 * scene begins.
 */
using System;
using System.Collections;
using EleckTek;
using UnityEngine;
[Serializable()]
public class button_pause_exit : MonoBehaviour
{
    public UILabel label_top;
    public player_setup playersetup;
    public PauseController pause_controller;
    public bool should_energy_deplete;
    public virtual void Awake()
    {
        pause_controller = (PauseController)GameObject.Find("Pause Controller").GetComponent(typeof(PauseController));
        playersetup = (player_setup)GameObject.Find("INIT").GetComponent(typeof(player_setup));
    }
    public virtual IEnumerator Start()
    {
        should_energy_deplete = false;
        yield return new WaitForSeconds(30f);
        should_energy_deplete = true;
    }
    public virtual IEnumerator OnClick()
    {
        pause_controller.DeactivatePauseProtocol();
        // At a time scale of 0.1 the 0.03-second wait below lasts about 0.3 real seconds before
        // the map loads.
        Time.timeScale = 0.1f;
        playersetup.SaveLoadout();
        Stuff.exit_mission = true;
        label_top.text = Language.Get("LOAD_SCREEN_LOADING");
        // Unless slot 64 holds 54763, slot 11 drops by one with a floor of 0, and slot 31 is
        // rewritten as 31 times it; for example, 3 becomes 2 and slot 31 becomes 62.
        if (should_energy_deplete && (Stuff.equip[64] != 54763))
        {
            Stuff.equip[11] = Stuff.equip[11] - 1;
            if (Stuff.equip[11] < 0)
                Stuff.equip[11] = 0;
            Stuff.equip[31] = Stuff.equip[11] * 31;
        }
        Track.SendInGameData();
        Track.SendProgression(0);
        yield return new WaitForSeconds(0.03f);
        Application.LoadLevel("war_map");
    }
}

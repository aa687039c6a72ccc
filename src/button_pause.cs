/*
 * Pauses and resumes the mission and applies the look-sensitivity and field-of-view sliders. Awake
 * finds the pause controller, timer, player controller, weapon camera and player by scene path.
 * Start loads the saved slider values from PlayerPrefs, UnPause saves and reapplies them, and
 * Pause almost stops game time. OnClick switches on the shared Stuff.paused flag, and the resume
 * button calls UnPause directly.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using EleckTek;
using UnityEngine;
[Serializable()]
public class button_pause : MonoBehaviour
{
    public PauseController pause_controller;
    public timer timer_get;
    public GameObject thisbutton;
    public GameObject pause_panel;
    public UISlider slider;
    public UISlider slider_fov;
    public DemoFppCharaJS controlfreak;
    public PlayerWeapons player_weapons;
    public GameObject player;
    public virtual void Awake()
    {
        pause_controller = (PauseController)GameObject.Find("Pause Controller").GetComponent(typeof(PauseController));
        timer_get = (timer)GameObject.Find("Timer").GetComponent(typeof(timer));
        thisbutton = gameObject;
        Stuff.paused = false;
        controlfreak = (DemoFppCharaJS)GameObject.Find("Player/controlfreakA").GetComponent(typeof(DemoFppCharaJS));
        player_weapons = (PlayerWeapons)GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera").GetComponent(typeof(PlayerWeapons));
        player = GameObject.Find("Player");
    }
    public virtual void Start()
    {
        // With no saved look value the slider starts at 0.75, and that value is also passed to aim
        // sensitivity further down.
        if (PlayerPrefs.HasKey("look_pref"))
            slider.sliderValue = PlayerPrefs.GetFloat("look_pref");
        else
            slider.sliderValue = 0.75f;
        if (PlayerPrefs.HasKey("fov"))
        {
            slider_fov.sliderValue = PlayerPrefs.GetFloat("fov");
            // The slider maps inversely to field of view: 0 gives 55, 0.5 gives 45 and 1 gives 35.
            // The clamps keep stored values outside 0 to 1 within 35 to 55.
            player_weapons.fov = 55 - (20 * slider_fov.sliderValue);
            if (player_weapons.fov > 55)
                player_weapons.fov = 55;
            if (player_weapons.fov < 35)
                player_weapons.fov = 35;
        }
        else
        {
            // On first run the default comes from screen width in inches. Above 100 dpi and under
            // 6 inches wide gives 40; anything else gives 50, including a dpi of 0. The slider is
            // then set back from that value, so 40 becomes 0.75 and 50 becomes 0.25.
            if (Screen.dpi > 100)
                if ((Screen.width / Screen.dpi) < 6)
                    player_weapons.fov = 40;
                else
                    player_weapons.fov = 50;
            else
                player_weapons.fov = 50;
            slider_fov.sliderValue = (55 - player_weapons.fov) / 20;
        }
        controlfreak.aimSensitivity = slider.sliderValue;
        // The broadcast comes after sensitivity and fov are set, so receivers see the updated
        // values.
        player.BroadcastMessage("bombEndFOV");
    }
    public virtual void OnClick()
    {
        if (!Stuff.paused)
            Pause();
        else
            UnPause();
    }
    public virtual void Update()
    {
        // The button deactivates itself once the mission is complete or failed, or when at most
        // one second remains, so no pause can start after that.
        if (((Stuff.mission_complete || Stuff.mission_failed) || (timer_get.time_remaining <= 1)))
            thisbutton.SetActiveRecursively(false);
    }
    /// <summary>
    /// Stuff.paused stays true for 0.2 seconds of game time after resuming; timeScale is already
    /// back to 1 when this starts.
    /// </summary>
    public virtual IEnumerator DelayUnpause()
    {
        yield return new WaitForSeconds(0.2f);
        Stuff.paused = false;
    }
    public virtual void UnPause()
    {
        pause_controller.DeactivatePauseProtocol();
        // The timer's start time is reset to the moment of resume; Pause copied the remaining time
        // into Stuff.time just before stopping.
        timer_get.startTime = Time.time;
        Time.timeScale = 1;
        pause_panel.SetActiveRecursively(false);
        StartCoroutine(DelayUnpause());
        controlfreak.aimSensitivity = slider.sliderValue;
        // Both sliders are saved on every resume, so any change made while paused persists.
        PlayerPrefs.SetFloat("look_pref", slider.sliderValue);
        PlayerPrefs.SetFloat("fov", slider_fov.sliderValue);
        player_weapons.fov = 55 - (20 * slider_fov.sliderValue);
        if (player_weapons.fov > 55)
            player_weapons.fov = 55;
        if (player_weapons.fov < 35)
            player_weapons.fov = 35;
        player.BroadcastMessage("bombEndFOV");
    }
    public virtual void Pause()
    {
        pause_panel.SetActiveRecursively(true);
        Stuff.time = timer_get.time_remaining;
        Stuff.paused = true;
        pause_controller.ActivatePauseProtocol();
        // A tiny positive scale is used instead of zero: one real second advances game time by
        // only 0.1 milliseconds.
        Time.timeScale = 0.0001f;
    }
}

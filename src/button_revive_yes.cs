/*
 * Handles the revive offer, either directly or through a video. A direct click revives at once. A
 * video click shows the video and depends on Stuff.revive_player being set later, which FreqInvoke
 * checks every 0.3 seconds starting one second after Start. RevivePlayer unfreezes the player,
 * restores health, plays the "Null" camera animation and clears the dead and revive-menu flags.
 */
using System;
using UnityEngine;
[Serializable()]
public class button_revive_yes : MonoBehaviour
{
    public GameObject panel_revive;
    public GameObject player_death;
    public PlayerHealth playerhealth;
    public DeathEffects player_death_script;
    public bool video_revive_button;
    public virtual void Start()
    {
        player_death = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/cam_animnode/mainCam");
        playerhealth = (PlayerHealth)GameObject.Find("Player").GetComponent(typeof(PlayerHealth));
        player_death_script = (DeathEffects)GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/cam_animnode/mainCam").GetComponent(typeof(DeathEffects));
        InvokeRepeating("FreqInvoke", 1f, 0.3f);
    }
    public virtual void OnClick()
    {
        // Stuff.video_revive records which path was taken before the panel is moved to y 1400.
        Stuff.video_revive = video_revive_button;
        Vector3 position = panel_revive.transform.localPosition;
        position.y = 1400;
        panel_revive.transform.localPosition = position;
        if (!video_revive_button)
            RevivePlayer();
        else
            UnityAds_Control.ShowVideo();
    }
    public virtual void FreqInvoke()
    {
        if (Stuff.revive_player)
        {
            // The flag is cleared before reviving, so each time it is set leads to exactly one
            // revive.
            Stuff.revive_player = false;
            RevivePlayer();
        }
    }
    public virtual void RevivePlayer()
    {
        GameObject.Find("Player").BroadcastMessage("UnFreeze");
        playerhealth.Revive();
        player_death.animation.Play("Null");
        player_death_script.dead = false;
        Stuff.revive_menu = false;
    }
}

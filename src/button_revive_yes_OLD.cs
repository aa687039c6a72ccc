/*
 * Revives the player at once on click, with no video path. It moves the revive panel to y 1400,
 * broadcasts UnFreeze to the player and restores health through PlayerHealth.Revive. It then plays
 * "Null" on the main camera and clears the dead and revive-menu flags. All references are found by
 * scene path at Start.
 */
using System;
using UnityEngine;
[Serializable()]
public class button_revive_yes_OLD : MonoBehaviour
{
    public GameObject panel_revive;
    public GameObject player_death;
    public PlayerHealth playerhealth;
    public DeathEffects player_death_script;
    public virtual void Start()
    {
        player_death = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/cam_animnode/mainCam");
        playerhealth = (PlayerHealth)GameObject.Find("Player").GetComponent(typeof(PlayerHealth));
        player_death_script = (DeathEffects)GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/cam_animnode/mainCam").GetComponent(typeof(DeathEffects));
    }
    public virtual void OnClick()
    {
        Vector3 position = panel_revive.transform.localPosition;
        position.y = 1400;
        panel_revive.transform.localPosition = position;
        GameObject.Find("Player").BroadcastMessage("UnFreeze");
        playerhealth.Revive();
        player_death.animation.Play("Null");
        player_death_script.dead = false;
        Stuff.revive_menu = false;
    }
}

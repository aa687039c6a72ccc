/*
 * Declines a revive: a click moves the revive panel to local y 1400 and sets mission_failed on the
 * DeathEffects component. That component sits on the main camera and is found by its scene path at
 * Start.
 */
using System;
using UnityEngine;
[Serializable()]
public class button_revive_no : MonoBehaviour
{
    public GameObject panel_revive;
    public DeathEffects player_death;
    public virtual void Start()
    {
        player_death = (DeathEffects)GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/cam_animnode/mainCam").GetComponent(typeof(DeathEffects));
    }
    public virtual void OnClick()
    {
        Vector3 position = panel_revive.transform.localPosition;
        position.y = 1400;
        panel_revive.transform.localPosition = position;
        player_death.mission_failed = true;
    }
}

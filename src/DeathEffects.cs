/*
 * The player's death on the main camera: the death camera and the revive panel. PlayerHealth sets
 * dead at 0 health; Update then plays the camera's death clip and shows the revive panel, whose
 * buttons revive (clearing dead, playing "Null") or decline. Declining sets mission_failed, which
 * is the mission's Stuff.mission_failed.
 */
using System;
using UnityEngine;

[Serializable()]
public class DeathEffects : MonoBehaviour
{
	public bool dead;
	public GameObject panel_revive;

	public bool mission_failed
	{
		get { return Stuff.mission_failed; }
		set { Stuff.mission_failed = value; }
	}

	public virtual void Start()
	{
		// A new mission has not failed and shows no revive offer yet.
		mission_failed = false;
		Stuff.revive_menu = false;
	}

	// The revive buttons clear revive_menu with dead; declining leaves it set.
	public virtual void Update()
	{
		if (!dead || Stuff.revive_menu)
			return;
		Stuff.revive_menu = true;
		animation.Play();
		Vector3 position = panel_revive.transform.localPosition;
		position.y = 0;
		panel_revive.transform.localPosition = position;
	}
}

/*
 * The Begin button of the war map's mission panel: a click loads the mission preload scene for the
 * mission that Mission_Selector_Infinite handed to Stuff. It sits inside energybar_meter's
 * Group_mission, which is hidden at 0 energy, so a player without energy cannot start a mission.
 */
using System;
using UnityEngine;

[Serializable()]
public class button_mission_begin : MonoBehaviour
{
	public virtual void OnClick()
	{
		Application.LoadLevel("mission_preloader");
	}
}

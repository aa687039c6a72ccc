/*
 * Fills the missions on the board: RegularMission sets up location i's enemies, counts, times and
 * rewards from its level, type and difficulty; BossMission turns one location into the boss
 * mission.
 */
using System;
using UnityEngine;

public partial class _Mission_Generator : MonoBehaviour
{
	public virtual void RegularMission(int location)
	{
	}

	public virtual void BossMission()
	{
	}
}

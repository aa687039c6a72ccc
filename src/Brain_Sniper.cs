/*
 * The mind of a sniper, on the parent of its sprite: its current mode, whether it is dead and
 * whether the killing hit was a headshot.
 */
using System;
using UnityEngine;

[Serializable()]
public class Brain_Sniper : MonoBehaviour
{
	public aiStates_Sniper current_mode;
	public bool is_dead;
	public bool headshot;
}

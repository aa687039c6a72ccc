/*
 * Controls a sniper that walks a path: whether it is dead and whether the killing hit was a
 * headshot.
 */
using System;
using UnityEngine;

[Serializable()]
public class sniper_control : MonoBehaviour
{
	public bool is_dead;
	public bool headshot;
}

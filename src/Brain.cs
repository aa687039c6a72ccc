/*
 * The mind of an infantry enemy, on the parent of its gun: its current mode and whether it is
 * dead.
 */
using System;
using UnityEngine;

[Serializable()]
public class Brain : MonoBehaviour
{
	public aiStates current_mode;
	public bool is_dead;
}

/*
 * The player's death on the main camera: the death camera and the revive panel. mission_failed is
 * set when the player declines to revive; dead is cleared on revive.
 */
using System;
using UnityEngine;

[Serializable()]
public class DeathEffects : MonoBehaviour
{
	public bool mission_failed;
	public bool dead;
}

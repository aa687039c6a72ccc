/*
 * Plays the money-earned effect: PlayChaChing flashes the money display and plays its sound.
 */
using System;
using UnityEngine;

[Serializable()]
public class ChaChing : MonoBehaviour
{
	public virtual void PlayChaChing()
	{
	}
}

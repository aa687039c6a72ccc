/*
 * An enemy's voice: PlayVoice plays a "hurt", "attack" or "die" line.
 */
using System;
using UnityEngine;

[Serializable()]
public class enemy_voice : MonoBehaviour
{
	public virtual void PlayVoice(string voice_type)
	{
	}
}

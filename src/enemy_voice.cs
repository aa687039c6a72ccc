/*
 * An enemy's voice: PlayVoice plays the "hurt", "attack" or "die" line on the enemy's AudioSource.
 */
using System;
using UnityEngine;

[Serializable()]
public class enemy_voice : MonoBehaviour
{
	public AudioClip hurt;
	public AudioClip attack;
	public AudioClip die;

	public virtual void PlayVoice(string voice_type)
	{
		audio.clip = voice_type == "hurt" ? hurt : voice_type == "attack" ? attack : die;
		audio.Play();
	}
}

/*
 * The mission countdown on "Timer": time_remaining in seconds (the mission's length at the start),
 * counted from startTime. It holds while paused: the pause button keeps the remaining time in
 * Stuff.time and resets startTime on resume, so the count goes on from Stuff.time.
 */
using System;
using UnityEngine;

[Serializable()]
public class timer : MonoBehaviour
{
	public float time_remaining = 300;
	public float startTime;

	public virtual void Start()
	{
		Stuff.time = time_remaining;
		startTime = Time.time;
	}

	public virtual void Update()
	{
		if (!Stuff.paused)
			time_remaining = Mathf.Max(0, Stuff.time - (Time.time - startTime));
	}
}

/*
 * The mission countdown on "Timer": time_remaining in seconds (the mission's length at the start),
 * counted from startTime. It holds while paused: the pause button keeps the remaining time in
 * Stuff.time and resets startTime on resume, so the count goes on from Stuff.time. Only a TIME
 * mission picked on the war map (its level scene is Stuff.location) counts down, from the board's
 * Stuff.mission_time, and is complete at 0; other missions keep their length and don't run out.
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
		if (Stuff.mission_type == "TIME" && Application.loadedLevelName == Stuff.location)
			time_remaining = Stuff.mission_time;
		Stuff.time = time_remaining;
		startTime = Time.time;
	}

	public virtual void Update()
	{
		if (!Stuff.paused && Stuff.mission_type == "TIME" && Application.loadedLevelName == Stuff.location)
		{
			time_remaining = Mathf.Max(0, Stuff.time - (Time.time - startTime));
			if (time_remaining <= 0 && !Stuff.mission_failed)
				Stuff.mission_complete = true;
		}
	}
}

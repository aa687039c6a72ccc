/*
 * The mission countdown on "Timer": time_remaining in seconds, counted from startTime.
 */
using System;
using UnityEngine;

[Serializable()]
public class timer : MonoBehaviour
{
	public float time_remaining;
	public float startTime;
}

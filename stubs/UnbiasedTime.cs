// Stand-in for the UnbiasedTime plugin (device time that the user cannot move); here the system clock.
using System;

public class UnbiasedTime
{
	public static readonly UnbiasedTime Instance = new UnbiasedTime();

	public DateTime Now()
	{
		return DateTime.Now;
	}
}

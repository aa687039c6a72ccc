/*
 * The modes of a sniper's Brain_Sniper; its gun fires at a different pace in each.
 */
using System;

public enum aiStates_Sniper
{
	Blitzing,
	Attacking,
	Suppressing,
	Cover,
	Dead
}

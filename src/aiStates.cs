/*
 * The modes of an infantry enemy's Brain; its gun fires at a different pace in each.
 */
using System;

public enum aiStates
{
	Blitzing,
	Attacking,
	Suppressing,
	Cover,
	Dead
}

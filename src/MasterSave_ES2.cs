/*
 * Saves the player's progress from Stuff. A saved game is recognised by the PlayerPrefs key
 * "data_ES2".
 */
using System;
using UnityEngine;

public static class MasterSave_ES2
{
	public static void Save()
	{
	}
}

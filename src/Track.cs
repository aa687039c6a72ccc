/*
 * Analytics facade: hands game events, currency sources, progression and tuning values to the
 * analytics SDK. The fields hold what the last purchase, ammo buy or mission reward reported.
 */
using System;

public static class Track
{
	public static string action_type;
	public static int ammo_cost;
	public static int gold_reward;
	public static int money_reward;
	public static int energy_reward;

	public static void SingleEvent(string eventName)
	{
		Analytics.Record("SingleEvent", eventName);
	}

	public static void Source(string currency, int amount, string itemType, string itemId)
	{
		Analytics.Record("Source", currency, amount, itemType, itemId);
	}

	public static void SendInGameData()
	{
		Analytics.Record("SendInGameData");
	}

	public static void SendProgression(int xp)
	{
		Analytics.Record("SendProgression", xp);
	}

	public static void SetDimension1(string dimension)
	{
		Analytics.Record("SetDimension1", dimension);
	}

	public static void TagManValue(string name, float value)
	{
		Analytics.Record("TagManValue", name, value);
	}
}

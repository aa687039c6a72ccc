// Stand-in for the analytics SDK that the game's Track class reports to: it records each event in a
// list; nothing is sent.
using System.Collections.Generic;

public static class Analytics
{
	public static List<string> events = new List<string>();

	// Records the event's name followed by its values, joined by " | ".
	public static void Record(string name, params object[] values)
	{
		events.Add(values.Length == 0 ? name : name + " | " + string.Join(" | ", values));
	}
}

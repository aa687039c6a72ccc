/*
 * The start: does the engine's part for the war map. It registers the scene's builder, loads it,
 * steps frames while the game's scripts run, and prints the mission board they generated.
 */
using System;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        EngineHost.RegisterScene("war_map", () => WarMap.Build());
        Application.LoadLevel("war_map");
        EngineHost.RunFor(2f);
        _Mission_Generator board = (_Mission_Generator)GameObject.Find("mission_generator").GetComponent(typeof(_Mission_Generator));
        Console.WriteLine("Mission board for a level " + Stuff.player_level + " player:");
        for (int i = 0; i < board.total_location_amount; i++)
        {
            string shown = board.locations[i].activeSelf ? "shown " : "hidden";
            string[] difficulty = { "easy", "medium", "hard" };
            Console.WriteLine("  location " + i + " [" + shown + "] " + difficulty[board.mission_difficulty[i]] + " (level " + board.mission_level[i] + "), " + board.type_mission[i] + ": " + board.decription_mission_all[i]);
        }
        foreach (string line in EngineHost.Errors) Console.WriteLine(line);
    }
}

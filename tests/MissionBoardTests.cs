/*
 * Loads the war-map scene through the engine host and checks that the mission generator gives
 * every location a difficulty from 0 to 2 and one of five mission types, with exactly five at
 * difficulty 0.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionBoardTests
{
    [Fact]
    public void WarMapBoardGivesEveryLocationADifficultyAndAType()
    {
        Fresh.Start();
        EngineHost.RegisterScene("war_map", () => WarMap.Build());
        Application.LoadLevel("war_map");
        EngineHost.RunFor(1f);

        _Mission_Generator board = (_Mission_Generator)GameObject.Find("mission_generator").GetComponent(typeof(_Mission_Generator));
        Assert.Empty(EngineHost.Errors);
        Assert.All(board.mission_difficulty, d => Assert.InRange(d, 0, 2));
        Assert.All(board.type_mission, t => Assert.Contains(t, new[] { "WAVE", "TIME", "CLEAR", "DEFEND", "BOSS" }));
        Assert.Equal(5, board.mission_difficulty.Count(d => d == 0));
    }
}

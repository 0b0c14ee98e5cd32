using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class Room003Tests
{
	[Fact]
	public void TheRoadQuizAndTheColourBoardClearStage3()
	{
		var dir = AppContext.BaseDirectory;
		while (!Directory.Exists(Path.Combine(dir, "tests", "Rooms"))) dir = Path.GetDirectoryName(dir);
		var play = new Play("Room003");
		foreach (var line in File.ReadAllLines(Path.Combine(dir, "tests", "Rooms", "Room003.txt"))) Player.Do(line);
		Assert.Equal(1, Engine.Lines.Count(l => l == "play KeyOpen")); // the wrong code 14523 did not open the board
		Assert.True(play.Saw("load level ClearScene"));
		Assert.Equal(3, GameinfoScript.getClearStage());
		Assert.True(play.Saw("sprite UI Root/Panel/StageName = StageStart_3"));
		play.NoErrors();
	}
}

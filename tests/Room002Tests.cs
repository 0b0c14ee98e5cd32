using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class Room002Tests
{
	[Fact]
	public void TheRoomCanBeEscaped()
	{
		var dir = AppContext.BaseDirectory;
		while (!Directory.Exists(Path.Combine(dir, "tests", "Rooms"))) dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
		var play = new Play("Room002");
		play.Do(File.ReadAllLines(Path.Combine(dir, "tests", "Rooms", "Room002.txt")));

		// the barrel said it was locked twice: before any code, and after the wrong one (8011)
		Assert.Equal(2, Engine.Lines.Count(l => l == "label UI Root/Panel/Serif(Clone)/Text = Common row 3"));
		Assert.True(play.Saw("load level ClearScene"));
		Assert.Equal(2, GameinfoScript.getClearStage());
		Assert.True(play.Saw("sprite UI Root/Panel/StageName = StageStart_2"));
		play.NoErrors();
	}
}

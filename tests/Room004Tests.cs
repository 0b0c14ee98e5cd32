using System;
using System.IO;
using Xunit;

public class Room004Tests
{
	[Fact]
	public void Room004IsEscaped()
	{
		var dir = new DirectoryInfo(AppContext.BaseDirectory);
		while (!Directory.Exists(Path.Combine(dir.FullName, "tests", "Rooms"))) dir = dir.Parent;
		var play = new Play("Room004");
		foreach (var line in File.ReadAllLines(Path.Combine(dir.FullName, "tests", "Rooms", "Room004.txt"))) Player.Do(line);
		// the wrong code 2370 left the panel locked
		Assert.True(play.Saw("label UI Root/Panel/Serif(Clone)/Text = Common row 50"));
		Assert.True(play.Saw("load level ClearScene"));
		Assert.Equal(4, GameinfoScript.getClearStage());
		Assert.True(play.Saw("sprite UI Root/Panel/StageName = StageStart_4"));
		play.NoErrors();
	}
}

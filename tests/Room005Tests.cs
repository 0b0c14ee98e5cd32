using System;
using System.IO;
using Xunit;

public class Room005Tests
{
	[Fact]
	public void Room005IsEscaped()
	{
		var dir = new DirectoryInfo(AppContext.BaseDirectory);
		while (!Directory.Exists(Path.Combine(dir.FullName, "tests", "Rooms"))) dir = dir.Parent;
		var play = new Play("Room005");
		foreach (var line in File.ReadAllLines(Path.Combine(dir.FullName, "tests", "Rooms", "Room005.txt"))) Player.Do(line);
		// the wrong code 2151 left the lower drawer locked
		Assert.True(play.Saw("label UI Root/Panel/Serif(Clone)/Text = Common row 67"));
		Assert.True(play.Saw("load level ClearScene"));
		Assert.Equal(5, GameinfoScript.getClearStage());
		Assert.True(play.Saw("sprite UI Root/Panel/StageName = StageStart_5"));
		play.NoErrors();
	}
}

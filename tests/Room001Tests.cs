using System;
using System.IO;
using Xunit;

public class Room001Tests
{
	// The escape of stage 1, as tests/Rooms/Room001.txt plays it through the host.
	[Fact]
	public void Room001CanBeEscaped()
	{
		var dir = new DirectoryInfo(AppContext.BaseDirectory);
		while (!Directory.Exists(Path.Combine(dir.FullName, "tests", "Rooms"))) dir = dir.Parent;
		var play = new Play("Room001");
		foreach (var line in File.ReadAllLines(Path.Combine(dir.FullName, "tests", "Rooms", "Room001.txt"))) Player.Do(line);
		Assert.True(play.Saw("label UI Root/Panel/Serif(Clone)/Text = Common row 0"));  // the thorns refused the scissors not chosen
		Assert.True(play.Saw("load level ClearScene"));
		Assert.Equal(1, GameinfoScript.getClearStage());
		Assert.True(play.Saw("sprite UI Root/Panel/StageName = StageStart_1"));
		play.NoErrors();
	}
}

using System;
using System.IO;
using UnityEngine;
using Xunit;

// Room006 escaped as a player would: the commands of tests/Rooms/Room006.txt through the host.
public class Room006Tests
{
	[Fact]
	public void EscapesToTheStageClear()
	{
		var dir = new DirectoryInfo(AppContext.BaseDirectory);
		while (!Directory.Exists(Path.Combine(dir.FullName, "tests", "Rooms"))) dir = dir.Parent;
		var play = new Play("Room006");
		foreach (var line in File.ReadAllLines(Path.Combine(dir.FullName, "tests", "Rooms", "Room006.txt"))) Player.Do(line);
		// the wrong letters (L-A-M-O) left the dial's door locked
		Assert.True(play.Saw("label UI Root/Panel/Serif(Clone)/Text = Common row 24"));
		Assert.True(play.Saw("load level ClearScene"));
		Assert.Equal(6, GameinfoScript.getClearStage());
		Assert.True(play.Saw("sprite UI Root/Panel/StageName = StageStart_6"));
		play.NoErrors();
	}
}

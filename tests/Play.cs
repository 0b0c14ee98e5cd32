using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The game as the host joins it: a new world, a scene from the host's scene builder, and the
// host's commands (click, tap, wait, scene); progress is kept in a fresh PlayerPrefs file.
public sealed class Play
{
	/// <summary>
	/// A new temp path for each Play, so no two tests share saved progress.
	/// </summary>
	public readonly string Prefs = Path.GetTempFileName();

	public Play(string scene)
	{
		// Puts every public static field of GameinfoScript back to its default (0, false or null),
		// so a stage or end flag from an earlier test does not carry over; this shared static
		// state is also why tests run one at a time.
		foreach (var f in typeof(GameinfoScript).GetFields(BindingFlags.Static | BindingFlags.Public))
			f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
		// GetTempFileName makes an empty file; deleting it means the prefs start with no file at
		// all.
		File.Delete(Prefs);
		Player.Start(scene, Prefs, s => { });
	}

	// Plays a way file of tests/Rooms (the commands a player would pipe into the host) from its room,
	// up to the line "until" if one is given.
	public static Play Way(string room, string file, string until = null)
	{
		var dir = new DirectoryInfo(AppContext.BaseDirectory);
		while (!Directory.Exists(Path.Combine(dir.FullName, "tests", "Rooms"))) dir = dir.Parent;
		var play = new Play(room);
		// The "until" line itself is not played; with until null every line is played, since no
		// line read from the file is null.
		foreach (var line in File.ReadAllLines(Path.Combine(dir.FullName, "tests", "Rooms", file + ".txt")).TakeWhile(l => l != until)) Player.Do(line);
		return play;
	}

	// The stage was cleared: saved as cleared, and ClearScene loaded showing it; no error line.
	public void Cleared(int stage)
	{
		Assert.True(Saw("load level ClearScene"));
		Assert.Equal(stage, GameinfoScript.getClearStage());
		Assert.True(Saw("sprite UI Root/Panel/StageName = StageStart_" + stage));
		NoErrors();
	}

	public Play Do(params string[] commands)
	{
		foreach (var c in commands) Player.Do(c);
		return this;
	}

	public static T Find<T>() where T : Component
	{
		var root = GameObject.FindGameObjectWithTag("GameManager");
		// Null when the scene has no object tagged GameManager.
		return root == null ? null : root.GetComponent<T>();
	}

	public bool Saw(string line) { return Engine.Lines.Contains(line); }

	public void NoErrors()
	{
		// On failure, the message lists every ERROR line the host wrote.
		Assert.True(Engine.ErrorCount == 0, string.Join("\n", Engine.Lines.Where(l => l.StartsWith("ERROR"))));
	}
}

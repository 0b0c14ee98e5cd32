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
	public readonly string Prefs = Path.GetTempFileName();

	public Play(string scene)
	{
		foreach (var f in typeof(GameinfoScript).GetFields(BindingFlags.Static | BindingFlags.Public))
			f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
		File.Delete(Prefs);
		Player.Start(scene, Prefs, s => { });
	}

	public Play Do(params string[] commands)
	{
		foreach (var c in commands) Player.Do(c);
		return this;
	}

	public static T Find<T>() where T : Component
	{
		var root = GameObject.FindGameObjectWithTag("GameManager");
		return root == null ? null : root.GetComponent<T>();
	}

	public bool Saw(string line) { return Engine.Lines.Contains(line); }

	public void NoErrors()
	{
		Assert.True(Engine.ErrorCount == 0, string.Join("\n", Engine.Lines.Where(l => l.StartsWith("ERROR"))));
	}
}

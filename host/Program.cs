// Plays Unity's part for the game's scripts: dotnet run --project host -- [SCENE] [--prefs FILE]
// Reads commands from standard input, one a line (see Player.Do), and prints the trace.
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		string scene = "OpenningScene", prefs = "playerprefs.prefs";
		for (int i = 0; i < args.Length; i++)
			if (args[i] == "--prefs") prefs = args[++i];
			else scene = args[i];
		Player.Start(scene, prefs, Console.WriteLine);
		string line;
		while ((line = Console.ReadLine()) != null && Player.Do(line)) { }
		Engine.Quit();
		return Engine.ErrorCount > 0 ? 1 : 0;
	}
}

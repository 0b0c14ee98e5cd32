// The player's side of the host: the commands that press buttons, run frames and show the screen.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Player
{
	// Starts a new world with progress kept in prefsFile, and loads the first scene.
	public static void Start(string scene, string prefsFile, Action<string> output)
	{
		Engine.Reset();
		Engine.Output = output;
		Engine.SceneLoader = Scenes.Build;
		PlayerPrefs.Open(prefsFile);
		Do("scene " + scene);
	}

	// Runs one command line; false when the player quits.
	public static bool Do(string line)
	{
		var w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w[0].StartsWith("#")) return true;
		switch (w[0])
		{
			case "click": Click(w.Skip(1).ToArray()); break;
			case "tap": Tap(string.Join(" ", w.Skip(1))); break;
			case "wait": Engine.Run(float.Parse(w[1], CultureInfo.InvariantCulture)); break;
			case "show": foreach (var r in Engine.Roots()) Show(r.transform, ""); break;
			case "scene":
				// To begin in a room, the stage is the room's, as StageStart would have set it.
				if (w[1].StartsWith("Room00")) GameinfoScript.challengeStageNum = w[1][6] - '0';
				Application.LoadLevel(w[1]);
				Engine.Frame();
				break;
			case "quit": return false;
			default: Console.Error.WriteLine("commands: click [-a] FUNCTION [INT] [STRING] | tap NAME-OR-PATH | wait SECONDS | show | scene NAME | quit"); break;
		}
		return true;
	}

	// As a prefab's button: a GameButtonManager with these fields gets OnClick.
	static void Click(string[] a)
	{
		Engine.StartDue();
		bool arr = a.Length > 0 && a[0] == "-a";
		if (arr) a = a.Skip(1).ToArray();
		var button = Engine.SceneObject("Button");
		var gbm = button.AddComponent<GameButtonManager>();
		gbm.functionName = a[0];
		gbm.arrFlg = arr;
		bool number = a.Length > 1 && int.TryParse(a[1], out gbm.intArgument);
		if (a.Length > (number ? 2 : 1)) gbm.strArgument = a[a.Length - 1];
		button.SendMessage("OnClick");
		UnityEngine.Object.Destroy(button);
		Engine.Frame();
	}

	// Presses an object on screen: a path from a root, or the name of an active object.
	static void Tap(string name)
	{
		Engine.StartDue();
		var target = GameObject.Find(name) ?? GameObject.Find(name + "(Clone)");
		if (target == null) { Engine.Error("nothing named '" + name + "' is on screen"); return; }
		target.SendMessage("OnClick");
		Engine.Frame();
	}

	static void Show(Transform t, string indent)
	{
		if (!t.gameObject.activeSelf) return;
		var s = t.gameObject.GetComponents<UISprite>().FirstOrDefault();
		var l = t.gameObject.GetComponents<UILabel>().FirstOrDefault();
		Engine.Output(indent + t.gameObject.name + (s != null ? "  [" + s.spriteName + "]" : "") + (l != null ? "  \"" + l.text + "\"" : ""));
		for (int i = 0; i < t.childCount; i++) Show(t.GetChild(i), indent + "  ");
	}
}

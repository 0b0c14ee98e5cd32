// The scenes of the game as the Unity editor would have saved them: which objects hold which
// scripts, and their inspector fields. Engine scenes are not written as files; each is built here
// in its plainest form, the missing art standing as blank placeholders.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Scenes.Build is the scene loader that Player.Start hands to Engine. It makes a root tagged
/// GameManager with a Panel child and an AudioManager, then adds the named scene's scripts and
/// inspector fields. The root is made active only at the end, once every component and field is in
/// place.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Loading any of these names only logs a line, and the scene stays empty.
	/// </summary>
	public static readonly string[] WithoutScript = { "TopScene", "RoomSelectScene", "MainScene1" };

	public static void Build(string name)
	{
		// This returns before any root is made, so the scene has no objects at all.
		if (Array.IndexOf(WithoutScript, name) >= 0) { Engine.Log("scene " + name + " loaded: it has no script here"); return; }
		var root = Engine.SceneObject("UI Root", null, false, false);
		root.tag = "GameManager";
		var panel = Engine.SceneObject("Panel", root.transform);
		root.AddComponent<AudioManager>();
		if (name == "OpenningScene")
		{
			Game(root, panel, "OpeningEnding");
			var op = root.AddComponent<OpenningMng>();
			op.goPanelBase = Engine.SceneObject("PanelBase", panel.transform, true);
			op.goOpPrefab = Engine.Prefab("OpAtlas");
			op.goNomalEndingPrefab = Engine.Prefab("NomalEndingAtlas");
			op.goTrueEndingPrefab = Engine.Prefab("TrueEndingAtlas");
		}
		else if (name == "StageStart")
		{
			Engine.SceneObject("StageStart", panel.transform, true);
			root.AddComponent<StageStart>();
		}
		else if (name.StartsWith("Room00") && name.Length == 7 && name[6] >= '1' && name[6] <= '7')
		{
			var gm = Game(root, panel, "Stage" + name[6]);
			// The CSV fields are written through Set by reflection, so private fields are reached
			// as well.
			Set(root.GetComponent<TalkingFrameManager>(), "csvFileCommon", Csv("Common"));
			Set(root.GetComponent<TalkingFrameManager>(), "csvFileItem", Csv("Item"));
			Set(root.GetComponent<TalkingFrameManager>(), "csvFileHint", Csv("Hint"));
			Engine.SceneObject("Header", panel.transform, true);
			gm.goHeaderItemBox = Engine.SceneObject("HeaderItemBox", panel.transform, true);
			gm.goFooter = Engine.SceneObject("Footer", panel.transform, true);
			// All three footer arrows get the same function name, so pressing any of them calls
			// footerViewChangeClick.
			foreach (var arrow in new[] { "FooterBtnLeft", "FooterBtnRight", "FooterBtnCenter" })
				gm.goFooter.transform.FindChild(arrow).gameObject.GetComponent<GameButtonManager>().functionName = "footerViewChangeClick";
			gm.goPanelZoom = Engine.SceneObject("PanelZoom", root.transform, true);
			// In C#, && binds tighter than ||, so this matches goZmItem…Atlas fields or
			// goHintAtlas. Each gets a prefab named without its first two letters, for example
			// goHintAtlas loads "HintAtlas".
			foreach (var f in typeof(GameManager).GetFields())
				if (f.Name.StartsWith("goZmItem") && f.Name.EndsWith("Atlas") || f.Name == "goHintAtlas") f.SetValue(gm, Engine.Prefab(f.Name.Substring(2)));
			// The stage script is looked up by its assembly-qualified name in the EscapeGame
			// assembly.
			var stage = root.AddComponent(Type.GetType("Stage" + name[6] + ", EscapeGame"));
			// This includes private fields. Every GameObject field ending in AtlasPrefab gets the
			// prefab named without its first two letters.
			foreach (var f in stage.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				if (f.FieldType == typeof(GameObject) && f.Name.EndsWith("AtlasPrefab")) f.SetValue(stage, Engine.Prefab(f.Name.Substring(2)));
		}
		else if (name == "ClearScene")
		{
			root.AddComponent<ObjectMethod>();
			var c = root.AddComponent<ClearSceneController>();
			c.goUIPanel = panel;
			c.bgObj = Engine.SceneObject("Bg", panel.transform, true);
			c.stageNameObj = Engine.SceneObject("StageName", panel.transform, true);
			c.goReloadBg = Engine.SceneObject("ReloadBg", panel.transform, true);
			c.nexStageObj = Engine.SceneObject("NextStage", panel.transform, true);
		}
		else if (name == "AllClearScene") root.AddComponent<AllClearSceneController>().goUIPanel = panel;
		else if (name == "GalleryScene")
		{
			Game(root, panel, "Gallery");
			Engine.SceneObject("Home", panel.transform, true);
			Engine.SceneObject("Galley", panel.transform, true);
			root.AddComponent<GalleryScene>().goGallery13_14AtlasPrefab = Engine.Prefab("Gallery13_14Atlas");
		}
		else if (name == "BadEndMng") root.AddComponent<BadEndMng>().goPanelBase = Engine.SceneObject("PanelBase", panel.transform, true);
		else if (name == "GallerySceneController") root.AddComponent<GallerySceneController>().goUIPanel = panel;
		else { Engine.Error("Level '" + name + "' couldn't be loaded: it is not in the build"); UnityEngine.Object.Destroy(root); return; }
		root.SetActive(true);
	}

	// GameManager, ObjectMethod and TalkingFrameManager, as every game scene holds them.
	static GameManager Game(GameObject root, GameObject panel, string text)
	{
		var gm = root.AddComponent<GameManager>();
		gm.goUIPanel = panel;
		root.AddComponent<ObjectMethod>();
		var talk = root.AddComponent<TalkingFrameManager>();
		talk.goMngBoj = root;
		talk.goUIPanel = panel;
		Set(talk, "csvFile", Csv(text));
		return gm;
	}

	/// <summary>
	/// Csv reads Csv/NAME.csv under the program's base directory and names the asset after it.
	/// File.ReadAllText throws if the file is absent.
	/// </summary>
	static TextAsset Csv(string name)
	{
		return new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Csv", name + ".csv"))) { name = name };
	}

	/// <summary>
	/// GetField gives null for a field name the type lacks, and SetValue on that null then throws.
	/// </summary>
	static void Set(object target, string field, object value)
	{
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
	}
}

/*
 * Each test starts Room004 afresh and waits two seconds. It then clicks GameManager methods by
 * name through the host and checks the logged label, sprite, hide and destroy lines and the fields
 * of the GameManager found by its tag. The last test checks instead that a cleared stage written
 * through GameinfoScript is read back after PlayerPrefs reopens the Play's file.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The parts every room shares (GameManager, TalkingFrameManager), played in Room004.
public class RoomPartsTests
{
	[Fact]
	public void HintOpensOnTheStagesFirstPageAndStaysWithinItsPages()
	{
		// The hint opens on page 1 of Stage4's three pages.
		var play = new Play("Room004").Do("wait 2", "click callHint");
		Assert.True(play.Saw("label UI Root/Panel/Hint(Clone)/Message = Hint row 12 (Stage4 page 1/3)"));
		play.Do("click moveHintPage Plus", "click moveHintPage Plus");
		Assert.True(play.Saw("label UI Root/Panel/Hint(Clone)/Message = Hint row 14 (Stage4 page 3/3)"));
		// On the last page the Next button is hidden, so no page past 3 is offered.
		Assert.True(play.Saw("hide UI Root/Panel/Hint(Clone)/Next"));
		play.Do("click moveHintPage Minus", "click moveHintPage Minus");
		// Two Minus clicks from page 3 must leave page 1 as the latest label. Splitting on " = "
		// keeps only the text after the path.
		Assert.Equal("Hint row 12 (Stage4 page 1/3)", Engine.Lines.Last(l => l.StartsWith("label")).Split(" = ")[1]);
		Assert.True(play.Saw("hide UI Root/Panel/Hint(Clone)/Back"));
		play.Do("click delHintObj");
		// Closing the hint lets moves happen again and brings the footer back.
		Assert.True(Play.Find<GameManager>().bMoveOKFlg);
		Assert.True(Play.Find<GameManager>().goFooter.activeSelf);
		play.NoErrors();
	}

	[Fact]
	public void HelpAndMenuOpenAndCloseAndMenuLeadsHomeOrToRoomSelect()
	{
		var play = new Play("Room004").Do("wait 2", "click showHelp 1", "click showHelp 1");
		// Clicking showHelp 1 twice leaves the help panel showing Top_Help2.
		Assert.True(play.Saw("sprite UI Root/Panel/HelpPanelTop(Clone) = Top_Help2"));
		play.Do("click closeHelp");
		Assert.True(play.Saw("destroy UI Root/Panel/HelpPanelTop(Clone)"));
		play.Do("click callMenu");
		Assert.False(Play.Find<GameManager>().goFooter.activeSelf);
		play.Do("click destroyMenu");
		Assert.True(play.Saw("destroy UI Root/Panel/MenuPanel(Clone)"));
		Assert.True(Play.Find<GameManager>().goFooter.activeSelf);
		play.Do("click callMenu", "click homeMove", "wait 2");
		Assert.Equal("TopScene", Engine.LoadedLevel);
		play.Do("scene Room004", "wait 2", "click callMenu", "click roomSelectMove", "wait 2");
		Assert.Equal("RoomSelectScene", Engine.LoadedLevel);
		play.NoErrors();
	}

	[Fact]
	public void ClickWhileMovingIsNotAllowedIsIgnored()
	{
		var play = new Play("Room004").Do("wait 2");
		// With bMoveOKFlg cleared, both clicks are ignored: the view stays 5 and no help prefab is
		// made.
		Play.Find<GameManager>().bMoveOKFlg = false;
		play.Do("click footerViewChangeClick 6", "click showHelp 1");
		Assert.Equal(5, Play.Find<GameManager>().panelViewNumber);
		Assert.False(play.Saw("instantiate Prefabs/GameSecne/HelpPanelTop"));
		play.NoErrors();
	}

	[Fact]
	public void AnItemIsTakenOnceAndChoosingAnotherUnchoosesIt()
	{
		var play = new Play("Room004").Do("wait 2", "click itemGet Item2", "click itemGet Item2");
		Assert.Equal(2, Engine.Lines.Count(l => l == "instantiate Prefabs/GameSecne/Item/ItemIcon"));
		var gm = Play.Find<GameManager>();
		play.Do("click itemChoiceOn 1 Item1");
		Assert.True(gm.bItem1ChoiceFlg);
		// A chosen item's icon switches its button to zoomStartClick. Choosing the other item
		// clears the first choice and puts its button back to itemChoiceOn.
		Assert.Equal("zoomStartClick", gm.item1IconGbm.functionName);
		play.Do("click itemChoiceOn 2 Item2");
		Assert.False(gm.bItem1ChoiceFlg);
		Assert.True(gm.bItem2ChoiceFlg);
		Assert.Equal("itemChoiceOn", gm.item1IconGbm.functionName);
		play.NoErrors();
	}

	[Fact]
	public void ClearedStageSurvivesAReloadOfPlayerPrefs()
	{
		var play = new Play("TopScene");
		GameinfoScript.setClearStage(3);
		// Reopening the prefs file shows the cleared stage was written there, not only held in
		// memory.
		PlayerPrefs.Open(play.Prefs);
		Assert.Equal(3, GameinfoScript.getClearStage());
	}
}

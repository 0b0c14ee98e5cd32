using System.Linq;
using UnityEngine;
using Xunit;

public class Room003Tests
{
	// The escape of stage 3, as tests/Rooms/Room003.txt plays it through the host.
	[Fact]
	public void TheRoadQuizAndTheColourBoardClearStage3()
	{
		var play = Play.Way("Room003", "Room003");
		Assert.Equal(1, Engine.Lines.Count(l => l == "play KeyOpen")); // the wrong code 14523 did not open the board
		play.Cleared(3);
	}

	// Leaving view 4 at the board and coming back makes a new board: it shows the colours set so far, and the buttons turn it.
	[Fact]
	public void TheBoardMadeAgainShowsAndTurnsItsColours()
	{
		// Stops just before the exit line, so the board is still unsolved here.
		var play = Play.Way("Room003", "Room003", "# wrong: the exit before the board is solved does nothing");
		// Zooms in, turns slot 2 once, then zooms out again.
		play.Do("click -a zoomStartClick 1 Board", "click -a inputLockPanelColor 2 Board", "click -a zoomEndClick 1 Board");
		// Leaves view 4 and comes back through the gate, so a new Board(Clone) is made.
		play.Do("tap FooterBtnCenter", "wait 1", "click gateClick", "wait 2");
		// The new board shows the one turn made before leaving.
		Assert.Equal("bg4_Boad_Yellow", GameObject.Find("UI Root/Panel/Board(Clone)/ImgNum2").GetComponent<UISprite>().spriteName);
		play.Do("click -a zoomStartClick 1 Board", "click -a inputLockPanelColor 2 Board");
		// One more press moves slot 2 from Yellow to Green.
		Assert.Equal("bg4_Boad_Green", GameObject.Find("UI Root/Panel/Board(Clone)/ImgNum2").GetComponent<UISprite>().spriteName);
		play.NoErrors();
	}
}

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
}

using System.Linq;
using UnityEngine;
using Xunit;

public class Room002Tests
{
	// The escape of stage 2, as tests/Rooms/Room002.txt plays it through the host.
	[Fact]
	public void TheRoomCanBeEscaped()
	{
		var play = Play.Way("Room002", "Room002");
		// the barrel said it was locked twice: before any code, and after the wrong one (8011)
		Assert.Equal(2, Engine.Lines.Count(l => l == "label UI Root/Panel/Serif(Clone)/Text = Common row 3"));
		// Clearing is checked after both refusals, so a wrong code does not spoil the stage.
		play.Cleared(2);
	}
}

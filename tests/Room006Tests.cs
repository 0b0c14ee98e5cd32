using Xunit;

public class Room006Tests
{
	// The escape of stage 6, as tests/Rooms/Room006.txt plays it through the host.
	[Fact]
	public void EscapesToTheStageClear()
	{
		var play = Play.Way("Room006", "Room006");
		Assert.True(play.Saw("label UI Root/Panel/Serif(Clone)/Text = Common row 24")); // the wrong letters (L-A-M-O) left the dial's door locked
		// The wrong letters come first in the way, and the stage still clears.
		play.Cleared(6);
	}
}

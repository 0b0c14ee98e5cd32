using Xunit;

public class Room004Tests
{
	// The escape of stage 4, as tests/Rooms/Room004.txt plays it through the host.
	[Fact]
	public void Room004IsEscaped()
	{
		var play = Play.Way("Room004", "Room004");
		Assert.True(play.Saw("label UI Root/Panel/Serif(Clone)/Text = Common row 50")); // the wrong code 2370 left the panel locked
		// A wrong code earlier in the way does not stop the clear.
		play.Cleared(4);
	}
}

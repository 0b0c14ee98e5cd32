using Xunit;

public class Room005Tests
{
	// The escape of stage 5, as tests/Rooms/Room005.txt plays it through the host.
	[Fact]
	public void Room005IsEscaped()
	{
		var play = Play.Way("Room005", "Room005");
		Assert.True(play.Saw("label UI Root/Panel/Serif(Clone)/Text = Common row 67")); // the wrong code 2151 left the lower drawer locked
		// The drawer refused the wrong code, yet the stage is cleared.
		play.Cleared(5);
	}
}

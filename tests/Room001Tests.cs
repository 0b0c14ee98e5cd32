using Xunit;

public class Room001Tests
{
	// The escape of stage 1, as tests/Rooms/Room001.txt plays it through the host.
	[Fact]
	public void Room001CanBeEscaped()
	{
		// The way file includes the wrong choice, and the clear still follows it.
		var play = Play.Way("Room001", "Room001");
		Assert.True(play.Saw("label UI Root/Panel/Serif(Clone)/Text = Common row 0"));  // the thorns refused the scissors not chosen
		play.Cleared(1);
	}
}

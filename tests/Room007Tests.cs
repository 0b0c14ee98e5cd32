using UnityEngine;
using Xunit;

// Room007 ends the game: the true end (flour) and, grouped, the normal (rifle) and bad (time out) ends.
public class Room007Tests
{
	/// <summary>
	/// Every end's way file tries a wrong shelf code first, so all three ends check that refusal
	/// before their own asserts.
	/// </summary>
	static Play Way(string file)
	{
		var play = Play.Way("Room007", file);
		Assert.True(play.Saw("label UI Root/Panel/Serif(Clone)/Text = Common row 88")); // the wrong code left the shelf locked
		return play;
	}

	[Fact]
	public void TheFlourEndsInTheTrueEnd()
	{
		var play = Way("Room007");
		Assert.True(play.Saw("load level OpenningScene"));
		Assert.True(play.Saw("label UI Root/Panel/PanelBase/Text = OpeningEnding row 25 (TrueEnd)"));
		Assert.True(play.Saw("load level AllClearScene"));
		// The true end plays the story before AllClear. IndexOf finds the first load; both loads
		// were already asserted to be there.
		Assert.True(Engine.Lines.IndexOf("load level OpenningScene") < Engine.Lines.IndexOf("load level AllClearScene"));
		Assert.True(GameinfoScript.bTrueEndFlg);
		play.NoErrors();
	}

	[Theory]
	[InlineData("Room007-normal")]
	[InlineData("Room007-bad")]
	public void TheOtherEndsReachAllClear(string file)
	{
		var play = Way(file);
		Assert.True(play.Saw("load level AllClearScene"));
		// Only the normal end loads OpenningScene.
		Assert.Equal(file.EndsWith("normal"), play.Saw("load level OpenningScene")); // the bad end skips the story
		// The reached end must set its own flag.
		Assert.True(file.EndsWith("normal") ? GameinfoScript.bNomalEnd1Flg : GameinfoScript.bBadEndFlg);
		play.NoErrors();
	}
}

/*
 * Each test starts a fresh Play, most at TopScene, and sets GameinfoScript or PlayerPrefs values
 * first. It then loads the screen with the host's scene command and waits for timed steps to
 * finish. Finally it clicks screen methods by name and checks the logged sprite, instantiate, show
 * and load lines, Engine.LoadedLevel and the saved values.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The screens around the rooms, as the host builds and plays them.
public class ScreenTests
{
	[Fact]
	public void OpeningShowsItsRowsThenStartsStageOne()
	{
		var play = new Play("OpenningScene");   // tapped at once, as a player may: its Start runs first
		// Each tap, followed by a three-second wait, shows the next of illustrations 1 to 4. After
		// the fourth, StageStart is loaded with stage 1 chosen.
		for (int row = 1; row <= 4; row++)
		{
			play.Do("click nextTap");
			Assert.True(play.Saw("sprite UI Root/Panel/PanelBase/Illust = OpIllust_" + row));
			play.Do("wait 3");
		}
		Assert.Equal("StageStart", Engine.LoadedLevel);
		Assert.Equal(1, GameinfoScript.challengeStageNum);
		play.NoErrors();
	}

	[Fact]
	public void StageStartTitlesTheStageAndLetsInOnlyOnePastTheCleared()
	{
		var play = new Play("TopScene");
		// Stage 2 is chosen with stage 1 cleared, so the title reads StageStart_2.
		GameinfoScript.challengeStageNum = 2;
		GameinfoScript.setClearStage(1);
		play.Do("scene StageStart", "wait 1");
		Assert.True(play.Saw("sprite UI Root/Panel/StageStart/Title = StageStart_2"));
		// Stage 3 is two past the cleared stage 1, so this click leads back to TopScene. Once
		// stage 2 is cleared, the same click loads Room003 and makes 3 the chosen stage.
		play.Do("click gameSceneMove 3", "wait 1");
		Assert.Equal("TopScene", Engine.LoadedLevel);
		GameinfoScript.setClearStage(2);
		play.Do("scene StageStart", "click gameSceneMove 3", "wait 1");
		Assert.Equal("Room003", Engine.LoadedLevel);
		Assert.Equal(3, GameinfoScript.challengeStageNum);
		play.NoErrors();
	}

	[Theory]
	[InlineData("nextStageMove", "StageStart", 3)]
	[InlineData("retry", "StageStart", 2)]
	[InlineData("homeMove", "TopScene", 3)]
	[InlineData("roomSelectMove", "RoomSelectScene", 3)]
	[InlineData("gallerySceneMove", "GalleryScene", 3)]
	public void StageClearShowsTheStageAndMovesOn(string button, string level, int stage)
	{
		var play = new Play("TopScene");
		// The screen names the recent clear, stage 2. Every button keeps the chosen stage at 3
		// except retry, which steps it back to 2.
		GameinfoScript.setRecentClearStage(2);
		GameinfoScript.challengeStageNum = 3;   // stageClear has moved on to the next stage
		play.Do("scene ClearScene", "wait 1");
		Assert.True(play.Saw("sprite UI Root/Panel/StageName = StageStart_2"));
		play.Do("click " + button, "wait 3");
		Assert.Equal(level, Engine.LoadedLevel);
		Assert.Equal(stage, GameinfoScript.challengeStageNum);
		play.NoErrors();
	}

	[Fact]
	public void TrueEndingStoryShowsItsRowsThenAllClear()
	{
		var play = new Play("TopScene");
		GameinfoScript.bTrueEndFlg = true;
		play.Do("scene OpenningScene", "wait 3");
		// With the true end flag set, the story shows HappyEnd1 to HappyEnd5, one per tap, then
		// loads AllClearScene.
		for (int row = 1; row <= 5; row++)
		{
			Assert.True(play.Saw("sprite UI Root/Panel/PanelBase/Illust = HappyEnd" + row));
			play.Do("click nextTap", "wait 3");
		}
		Assert.Equal("AllClearScene", Engine.LoadedLevel);
		play.NoErrors();
	}

	[Fact]
	public void AllClearShowsTheTrueEndAndGrantsCardNineOnce()
	{
		var play = new Play("TopScene");
		GameinfoScript.bTrueEndFlg = true;
		play.Do("scene AllClearScene", "wait 1");
		Assert.True(play.Saw("instantiate Prefabs/AllClearSecne/EndTypeHappy"));
		Assert.True(play.Saw("sprite UI Root/Panel/IllustHappyEnd(Clone) = HappyEnd5"));
		// The scene is shown and closed twice, yet card 9 is written to prefs only once.
		play.Do("click closeEndType", "scene AllClearScene", "wait 1", "click closeEndType");
		Assert.Equal(1, PlayerPrefs.GetInt("iGalleryNo09"));
		Assert.Single(Engine.Lines, "prefs iGalleryNo09 = 1");
		play.NoErrors();
	}

	[Fact]
	public void GalleryShowsWonCardsAndTheirTalk()
	{
		var play = new Play("TopScene");
		// Only card 2 is won: its photo shows its sprite and nine lock prefabs are made.
		PlayerPrefs.SetInt("iGalleryNo02", 1);
		play.Do("scene GalleryScene", "wait 1");
		Assert.True(play.Saw("sprite UI Root/Panel/Photo1(Clone) = GalleryRisu"));
		Assert.Equal(9, Engine.Lines.Count(l => l == "instantiate Prefabs/GalleryScene/Photo1_Lock"));
		play.Do("click talkTouch 2", "wait 1");
		Assert.True(play.Saw("sprite UI Root/Panel/DetailImg(Clone) = Gallery_Risu"));
		// Touching card 2 shows its detail image and sets the talk flag on the
		// TalkingFrameManager.
		Assert.True(Play.Find<TalkingFrameManager>().SetGetTalkFlg);
		play.NoErrors();
	}

	[Fact]
	public void PhotoGalleryUnlocksByFlagAndShowsTheDetail()
	{
		var play = new Play("TopScene");
		// Photos 2 to 4 are unlocked by their flags, so only one lock prefab is made.
		PlayerPrefs.SetInt("Gallery2Flg", 1);
		PlayerPrefs.SetInt("Gallery3Flg", 1);
		PlayerPrefs.SetInt("Gallery4Flg", 1);
		play.Do("scene GallerySceneController", "wait 1");
		Assert.Equal(1, Engine.Lines.Count(l => l == "instantiate Prefabs/GalleryScene/Photo1_Lock"));
		// each photo sits in its own slot
		Assert.Equal(new Vector3(190.6f, 30.0f, 0.0f), GameObject.Find("UI Root/Panel/Photo2(Clone)").transform.localPosition);
		Assert.Equal(new Vector3(0.0f, -168.83f, 0.0f), GameObject.Find("UI Root/Panel/Photo3(Clone)").transform.localPosition);
		Assert.Equal(new Vector3(190.6f, -168.83f, 0.0f), GameObject.Find("UI Root/Panel/Photo4(Clone)").transform.localPosition);
		// Photo 3's detail shows GalleryC and is destroyed by delGalleryDetailObj.
		play.Do("click galleryDetail 3");
		Assert.True(play.Saw("sprite UI Root/Panel/GalleryDetail(Clone)/Img = GalleryC"));
		play.Do("click delGalleryDetailObj");
		Assert.True(play.Saw("destroy UI Root/Panel/GalleryDetail(Clone)"));
		play.NoErrors();
	}

	[Fact]
	public void BadEndTapsThroughToTheCardAndGrantsIt()
	{
		// Two taps, each with a three-second wait, reach common_BadEnd3. The next tap shows the
		// zoomed card, and closing it sets iGalleryNo07 to 1, sets iBadEnd to 2 and shows the
		// buttons.
		var play = new Play("BadEndMng").Do("wait 3", "click nextTap", "wait 3", "click nextTap", "wait 3");
		Assert.True(play.Saw("sprite UI Root/Panel/PanelBase/Text = common_BadEnd3"));
		play.Do("click nextTap");
		Assert.True(play.Saw("show UI Root/Panel/PanelBase/Zoom"));
		play.Do("click zoomOutCard");
		Assert.Equal(1, PlayerPrefs.GetInt("iGalleryNo07"));
		Assert.Equal(2, PlayerPrefs.GetInt("iBadEnd"));
		Assert.True(play.Saw("show UI Root/Panel/PanelBase/Buttons"));
		// After the short wait, retryGame must have loaded MainScene1.
		play.Do("click retryGame", "wait 0.1");
		Assert.True(play.Saw("load level MainScene1"));
		play.NoErrors();
	}
}

/*
 * Drives the hint flow through the game scene. OpenHint switches the chosen events on in
 * ApplicationController.eventInfo, taps the hint button and confirms the watch-ads board. The
 * tests then check which hint page opened and what paging and closing do to the saved events, the
 * room and the camera. They also cover the answer board and the error board. ApplicationController
 * fields and AdStandIn.failLoads are static, so the error test resets its flag.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

/// <summary>Hints, the watch-ads boards, the answer board, the error board; the banner.</summary>
public class HintTests : GameTest
{
	/// <summary>In the game, with these events on: the hint button, then the watch-ads board.</summary>
	void OpenHint(params int[] events)
	{
		foreach (int e in events) ApplicationController.eventInfo[e] = Const.EventInfo.ON;
		m_Scene.Tap("HintButton", "OnHintButton");
		m_Scene.Wait(0.3f);
		m_Scene.Tap("WatchAdsBoard", "OnCheckButton");
		m_Scene.Wait(0.3f);
	}

	/// <summary>
	/// The handler name is the button name with On in front, so Tap("HintCloseButton") sends
	/// OnHintCloseButton; times repeats the tap and its 0.2 s wait, as in the four page turns
	/// below.
	/// </summary>
	void Tap(string button, int times = 1)
	{
		for (int i = 0; i < times; i++) {
			m_Scene.Tap(button, "On" + button);
			m_Scene.Wait(0.2f);
		}
	}

	[Fact]
	public void HintIsTheFirstWithItsEventOffAndSavesItsEventOnItsPage()
	{
		// Starts true so that if OnAdStarted never fires, the Assert.False below fails as well.
		bool bannerDuringVideo = true;
		Scene s = NewGame();
		RewardBasedVideoAd.Instance.OnAdStarted += (o, a) => bannerDuringVideo = ADGUnitySDK.bannerShown;
		// Events 1, 2 and 4 to 8 on give hint 9, just as 1, 2, 4, 5 and 6 give hint 7 in the
		// answer test.
		OpenHint(1, 2, 4, 5, 6, 7, 8);
		Assert.False(bannerDuringVideo);
		Assert.True(ADGUnitySDK.bannerShown);
		Assert.Equal(9, ApplicationController.hintNo);
		Assert.True(Scene.Find("Hint9") != null);
		Assert.True(s.ui.m_HintObj.activeSelf);
		Assert.Equal(Const.EventInfo.OFF, ApplicationController.eventInfo[9]);
		// Turning the page is what switches event 9 on.
		Tap("HintRightButton");
		Assert.Equal(Const.EventInfo.ON, ApplicationController.eventInfo[9]);
		Tap("HintCloseButton");
		Assert.True(Scene.Find("HintBoard") == null);
		Assert.True(s.ui.m_GameObj.activeSelf);
	}

	[Fact]
	public void ClosingAHintPutsTheRoomBack()
	{
		Scene s = NewGame();
		Transform drum = s.room.transform.Find("shikake_keisan_drum2retsu");
		Quaternion rot = drum.localRotation;
		Vector3 cam = Camera.main.transform.localPosition;
		OpenHint();
		Assert.Equal(1, ApplicationController.hintNo);
		// Four page turns rotate the drum; closing must put it and the camera back.
		Tap("HintRightButton", 4);
		Assert.True(drum.localRotation != rot);
		Tap("HintCloseButton");
		Assert.True(drum.localRotation == rot);
		Assert.True(Camera.main.transform.localPosition == cam);
	}

	[Fact]
	public void AnswerPathReplaysAndLeavesTheRoomAsBefore()
	{
		Scene s = NewGame();
		Transform door = s.room.transform.Find("tanaBtobiraL");
		Quaternion rot = door.localRotation;
		Vector3 pos = door.localPosition;
		OpenHint(1, 2, 4, 5, 6);
		Assert.True(Scene.Find("Hint7") != null);
		Tap("HintRightButton", 4);
		Tap("HintAnswerButton");
		s.Tap("WatchAdsAnswerBoard", "OnCheckButton");
		s.Wait(0.3f);
		Assert.True(Scene.Find("HintBoard") == null);
		Assert.True(Scene.Find("Answer7") != null);
		Assert.True(s.ui.m_HintObj.activeSelf);
		Assert.True(door.localRotation != rot);
		Tap("HintRightButton");
		Tap("HintCloseButton");
		Assert.True(Scene.Find("AnswerBoard") == null);
		Assert.True(s.ui.m_GameObj.activeSelf);
		Assert.True(door.localRotation == rot && door.localPosition == pos);
	}

	[Fact]
	public void ErrorBoardShowsAndClosesWhenNoAdLoads()
	{
		AdStandIn.failLoads = true;
		try {
			Scene s = NewGame();
			OpenHint();
			Assert.True(Scene.Find("HintBoard") == null);
			Assert.True(Scene.Find("ErrorMovieAdBoard") != null);
			s.Tap("ErrorMovieAdBoard", "OnCloseButton");
			s.Wait(0.3f);
			Assert.True(Scene.Find("ErrorMovieAdBoard") == null);
			Assert.True(s.ui.m_GameObj.activeSelf);
		} finally {
			// Reset in finally because the flag is static and would make ad loads fail in later
			// tests.
			AdStandIn.failLoads = false;
		}
	}
}

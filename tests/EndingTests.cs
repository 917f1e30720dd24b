/*
 * Drives the escape ending from a prepared save. Each test reaches the clear screen 415 through
 * Escape and then checks one way out of it. StoreReview.requested and AdStandIn.shown are read
 * before the action and compared by their difference, so counts left over from earlier tests do
 * not matter.
 */
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

/// <summary>The escape ending (clear screen, review request, share, back to title).</summary>
public class EndingTests : GameTest
{
	/// <summary>A saved game with the door's lid (event 36) and code (37) done, through the game's
	/// own save keys; loaded, then through the door: 410, 411 (now 414, the door opens), 415.</summary>
	Scene Escape(SystemLanguage language = SystemLanguage.English)
	{
		PlayerPrefs.path = m_Prefs;
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.SaveGameOn, Const.SaveGame.DATA_ARI);
		// Thirty-six zeros, "11" and twelve zeros make the 50-flag event string, with only indices
		// 36 and 37 on.
		PlayerPrefs.SetString(Const.PlayerPrefsKey.EventInfo, new string('0', 36) + "11" + new string('0', 12));
		PlayerPrefs.Save();
		Scene s = Launch(false, language);
		s.Tap("LoadGameButton", "OnLoadGameButton");
		s.Wait(0.5f);
		s.Tap("PanelWall", "OnLeftButton");
		s.Tap("PanelWall", "OnLeftButton");
		s.Tap("ScreenButton410", "OnScreenButton");
		s.Tap("ScreenButton411", "OnScreenButton");
		Assert.Equal(414, ApplicationController.nowScreenNo);
		// Seven and a half seconds after the door opens, the game is on 415, the clear screen that
		// every test here starts from.
		s.Wait(7.5f);
		return s;
	}

	[Fact]
	public void DoorLeadsToTheClearScreenAndTheReviewRequestAfter4s()
	{
		Scene s = Escape();
		Assert.Equal(415, ApplicationController.nowScreenNo);
		Assert.True(s.ui.m_ClearObj.activeSelf);
		Assert.False(s.ui.m_GameObj.activeSelf);
		int requested = StoreReview.requested;
		// The review request comes 4 s after the clear screen appears, and exactly one is counted.
		s.Wait(4f);
		Assert.Equal(requested + 1, StoreReview.requested);
	}

	[Theory]
	[InlineData(SystemLanguage.English, "Escape Game : Snow globe and Snowscape iOS[", " #milavo")]
	[InlineData(SystemLanguage.Japanese, "脱出ゲーム スノードームと雪景色 iOS[", " #milavo #脱出ゲーム")]
	[InlineData(SystemLanguage.Arabic, "كرة الثلج والثلج سكيب iOS[", " #milavo")]
	public void ShareSendsTheTextOfTheLanguage(SystemLanguage language, string start, string end)
	{
		Scene s = Escape(language);
		ClearObj clear = s.ui.m_ClearObj.GetComponent<ClearObj>();
		// Arabic shows its own text object and hides the usual one; every other language does the
		// reverse.
		Assert.Equal(language == SystemLanguage.Arabic, clear.m_ARTextObj.activeSelf);
		Assert.NotEqual(language == SystemLanguage.Arabic, clear.m_TextObj.activeSelf);
		s.Tap("ShareButton", "OnShareButton");
		s.Wait(0.3f);
		// Only the last logged share line is checked, so an earlier share line in the log cannot
		// satisfy the assertions.
		string line = Debug.Lines.Last(l => l.Contains("Share: "));
		Assert.Contains("Share: " + start, line);
		Assert.EndsWith(end, line);
	}

	[Fact]
	public void BackToTitleShowsTheInterstitialFirstThenACleanTitle()
	{
		Scene s = Escape();
		Transform door = s.room.transform.Find("door");
		Quaternion open = door.localRotation;
		AudioSource music = s.gameController.GetComponent<GameplayController>().m_AudioSource;
		int shown = AdStandIn.shown, requested = StoreReview.requested;
		s.Tap("ClearButton", "OnGoTitleButton");
		s.Wait(0.3f);
		Assert.Equal(shown + 1, AdStandIn.shown);
		Assert.True(s.ui.m_ClearObj.activeSelf);
		s.Wait(0.5f);
		// Within 0.8 s of the tap, the title replaces the clear screen. The panel wall is emptied,
		// one effect is left, the music has stopped and the banner is shown.
		Assert.True(s.ui.m_TitleUIObj.activeSelf);
		Assert.False(s.ui.m_ClearObj.activeSelf);
		Assert.Equal(0, ApplicationController.nowScreenNo);
		Assert.Equal(0, s.panelWall.m_PanelWallCanvasParent.childCount);
		Assert.Single(s.effects.Spawned());
		Assert.False(music.isPlaying);
		Assert.True(ADGUnitySDK.bannerShown);
		s.Wait(4f);
		// Leaving from the clear screen sends no further review request within 4 s.
		Assert.Equal(requested, StoreReview.requested);
		s.Tap("LoadGameButton", "OnLoadGameButton");
		s.Wait(0.5f);
		// Loading afterwards resumes at 100, and the door no longer has the rotation it had when
		// open.
		Assert.NotEqual(open, door.localRotation);
		Assert.Equal(100, ApplicationController.nowScreenNo);
	}
}

/*
 * Checks the start of play: the title after Launch, a new game at screen 100 with its save flag,
 * continuing after Relaunch, and turning between walls. Each test reads the static
 * ApplicationController state and the scene objects after its taps.
 */
using UnityEngine;
using UnityEngine.Audio;
using Xunit;

/// <summary>Launch, new game, continue, moving.</summary>
public class StartTests : GameTest
{
	[Fact]
	public void LaunchShowsTitleWithSnowSoundAndAds()
	{
		Scene s = Launch();
		Assert.True(s.ui.m_TitleUIObj.activeSelf);
		Assert.False(s.ui.m_GameObj.activeSelf);
		Assert.Equal(0, ApplicationController.nowScreenNo);
		// One effect is spawned on the title, and none once a game starts.
		Assert.Single(s.effects.Spawned());
		AudioMixer mixer = s.audioMixer.GetComponent<AudioMixerController>().m_MasterMixer;
		float v;
		// masterVol is unset at launch, while MusicVolume reads 0.
		Assert.False(mixer.GetFloat("masterVol", out v));
		Assert.True(mixer.GetFloat("MusicVolume", out v));
		Assert.Equal(0f, v);
		Assert.True(ADGUnitySDK.bannerShown);
		Assert.True(Scene.Find("StartButton") != null);
		Assert.True(Scene.Find("LoadGameButton") == null);
	}

	[Fact]
	public void NewGameGoesToScreen100AndSavesTheFlag()
	{
		Scene s = NewGame();
		Assert.Equal(100, ApplicationController.nowScreenNo);
		Assert.Equal(1, ApplicationController.floor);
		Assert.True(s.ui.m_GameObj.activeSelf);
		Assert.Empty(s.effects.Spawned());
		Assert.Equal(Const.SaveGame.DATA_ARI, PlayerPrefs.GetInt(Const.PlayerPrefsKey.SaveGameOn));
	}

	[Fact]
	public void ContinueKeepsEventsAfterRelaunch()
	{
		Scene s = NewGame();
		s.Tap("ScreenButton130", "OnScreenButton");
		Assert.Equal(Const.EventInfo.ON, ApplicationController.eventInfo[Const.Event.SHIKAKE6]);
		s = Relaunch();
		// SHIKAKE5 staying off shows that only the tapped event was saved.
		Assert.Equal(Const.EventInfo.OFF, ApplicationController.eventInfo[Const.Event.SHIKAKE5]);
		Assert.True(Scene.Find("LoadGameButton") != null);
		// The move button swaps the load button for the start button and back again.
		s.Tap("TitleButton", "OnMoveButton");
		Assert.True(Scene.Find("StartButton") != null);
		s.Tap("TitleButton", "OnMoveButton");
		s.Tap("LoadGameButton", "OnLoadGameButton");
		s.Wait(0.5f);
		Assert.Equal(100, ApplicationController.nowScreenNo);
		Assert.Equal(Const.EventInfo.ON, ApplicationController.eventInfo[Const.Event.SHIKAKE6]);
	}

	[Fact]
	public void MovingTurnsWallsGoesBackAndShowsTheLock()
	{
		Scene s = NewGame();
		Vector3 haikei = s.panelWall.m_Haikei1Obj.transform.localPosition;
		// Right from 100 leads to 200, two lefts from there reach 500, and right from 500 returns
		// to 100.
		s.Tap("RightButton", "OnRightButton");
		Assert.Equal(200, ApplicationController.nowScreenNo);
		s.Tap("PanelWall", "OnLeftButton");
		s.Tap("PanelWall", "OnLeftButton");
		Assert.Equal(500, ApplicationController.nowScreenNo);
		Assert.NotEqual(haikei, s.panelWall.m_Haikei1Obj.transform.localPosition);
		s.Tap("PanelWall", "OnRightButton");
		s.Tap("ScreenButton120", "OnScreenButton");
		Assert.Equal(120, ApplicationController.nowScreenNo);
		// Screen 120 shows the lock image, and going back to 100 hides it.
		Assert.True(s.ui.m_LockImageObj.activeInHierarchy);
		s.Tap("PanelWall", "OnBackButton");
		s.Wait(0.1f);
		Assert.Equal(100, ApplicationController.nowScreenNo);
		Assert.False(s.ui.m_LockImageObj.activeInHierarchy);
		// Only one panel is left under its canvas parent after the move back.
		Assert.Equal(1, s.panelWall.m_PanelWallCanvasParent.childCount);
	}
}

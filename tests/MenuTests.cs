/*
 * Covers the boards reached from the title and game screens: the confirmation before a new game
 * over a save, the sound board and its mixer values, the menu and how-to-play boards, and debug
 * save and load. Mixer reads an exposed parameter from the master mixer and returns NaN when
 * GetFloat reports it unavailable. This lets the tests tell a set level from an absent one.
 * Settings are checked in PlayerPrefs and again after Relaunch.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using Xunit;

/// <summary>The new-game confirmation over a save, how-to-play, sound and menu boards, debug build.</summary>
public class MenuTests : GameTest
{
	float Mixer(string name)
	{
		float v;
		return m_Scene.audioMixer.GetComponent<AudioMixerController>().m_MasterMixer.GetFloat(name, out v) ? v : float.NaN;
	}

	[Fact]
	public void NewGameOverASaveAsksThenResetsEventsAndItems()
	{
		Scene s = NewGame();
		s.Tap("PanelWall", "OnLeftButton");
		s.Tap("ScreenButton550", "OnScreenButton");
		s.Wait(1f);
		s.Tap("Screen550", "OnGetItemButton");
		s.Tap("PanelWall", "OnBackButton");
		s.Tap("PanelWall", "OnRightButton");
		// ScreenButton130 switches SHIKAKE6 on, giving the save something to keep or lose.
		s.Tap("ScreenButton130", "OnScreenButton");
		s = Relaunch();
		// On a relaunch with a save, the move button swaps the load button for the start button.
		s.Tap("TitleButton", "OnMoveButton");
		s.Tap("StartButton", "OnStartButton");
		s.Wait(0.5f);
		// No closes the board and keeps the saved events.
		s.Tap("NewGameKakuninBoard", "OnNoButton");
		s.Wait(0.3f);
		Assert.True(Scene.Find("NewGameKakuninBoard") == null);
		Assert.Equal(Const.EventInfo.ON, ApplicationController.eventInfo[Const.Event.SHIKAKE6]);
		s.Tap("StartButton", "OnStartButton");
		s.Wait(0.5f);
		// Yes starts over at screen 100, and the relaunch shows the events and the match reset.
		s.Tap("NewGameKakuninBoard", "OnYesButton");
		s.Wait(0.3f);
		Assert.Equal(100, ApplicationController.nowScreenNo);
		s = Relaunch();
		Assert.True(Scene.Find("LoadGameButton") != null);
		Assert.Equal(Const.EventInfo.OFF, ApplicationController.eventInfo[Const.Event.SHIKAKE6]);
		Assert.Equal(Const.ItemInfo.NO_ITEM, ApplicationController.itemInfo[Const.Item.MATCH]);
	}

	[Fact]
	public void VolumesAreSavedAndAppliedToTheMixer()
	{
		Scene s = NewGame();
		s.Tap("MenuMusicButton", "OnMusicButton");
		// The slider value is sent directly: music 0.5 gives -40 and effect 0 gives -80, both
		// fitting value × 80 − 80.
		Scene.Find("SoundBoard").SendMessage("OnMusicVolume", 0.5f);
		s.Tap("SoundBoard", "OnEffectVolume", 0);
		Assert.Equal(-40f, Mixer("MusicVolume"));
		Assert.Equal(-80f, Mixer("EffectVolume"));
		s.Tap("SoundBoard", "OnCloseButton");
		s.Wait(0.3f);
		Assert.True(Scene.Find("SoundBoard") == null);
		s = Relaunch();
		Assert.Equal(-40f, Mixer("MusicVolume"));
		Assert.Equal(-80f, Mixer("EffectVolume"));
		s.Tap("LoadGameButton", "OnLoadGameButton");
		s.Wait(0.5f);
		s.Tap("MenuMusicButton", "OnMusicButton");
		Assert.Equal(0.5f, Scene.Find("MusicSlider").GetComponent<Slider>().value);
	}

	[Fact]
	public void MenuBoardReachesHowToPlayAndSoundWhichMutesAndIsSaved()
	{
		Scene s = NewGame();
		s.Tap("MenuButton", "OnMenuButton");
		// Opening the menu hides the game buttons; the debug save button appears only in the debug
		// build.
		Assert.False(s.ui.m_GameButtonGroupObj.activeSelf);
		Assert.True(Scene.Find("DebugSaveButton") == null);
		s.Tap("HowToPlayButton", "OnHowToPlayButton");
		s.Wait(0.3f);
		Assert.True(Scene.Find("HowToPlayBoard") != null);
		s.Tap("HowToPlayBoard", "OnCloseButton");
		s.Wait(0.3f);
		s.Tap("MenuMusicButton", "OnMusicButton");
		s.Tap("MusicButton", "OnMusicButton");
		// Muting sets masterVol to -80 and saves SOUND_OFF; unmuting leaves masterVol unreadable
		// rather than 0.
		Assert.Equal(-80f, Mixer("masterVol"));
		Assert.Equal(Const.Sound.SOUND_OFF, PlayerPrefs.GetInt(Const.PlayerPrefsKey.SoundOn));
		Assert.True(Scene.Find("MenuMusicButton").GetComponent<MenuMusicButton>().m_OffImageObj.activeSelf);
		s.Tap("MusicButton", "OnMusicButton");
		Assert.True(float.IsNaN(Mixer("masterVol")));
		Assert.Equal(Const.Sound.SOUND_ON, PlayerPrefs.GetInt(Const.PlayerPrefsKey.SoundOn));
		s.Tap("SoundBoard", "OnCloseButton");
		s.Tap("MenuBoard", "OnCloseButton");
		s.Wait(0.3f);
		Assert.True(Scene.Find("MenuBoard") == null);
		Assert.True(s.ui.m_GameButtonGroupObj.activeSelf);
	}

	[Fact]
	public void SoundTogglesWhileTheMenuMusicButtonIsHidden()
	{
		// Starts a game with no events on and a coin in slot 0. Two taps on the coin zoom it and
		// hide the game button group, yet the open sound board still toggles the sound.
		Scene s = Continue(new int[0], Const.Item.COIN);
		s.Tap("MenuMusicButton", "OnMusicButton");
		s.Tap("Item", "OnItemButton", 0);
		s.Tap("Item", "OnItemButton", 0);
		Assert.False(s.ui.m_GameButtonGroupObj.activeSelf);
		s.Tap("MusicButton", "OnMusicButton");
		s.Tap("MusicButton", "OnMusicButton");
		Assert.Equal(Const.Sound.SOUND_ON, PlayerPrefs.GetInt(Const.PlayerPrefsKey.SoundOn));
	}

	[Fact]
	public void HowToPlayPagesTurnBothWaysAndWrap()
	{
		Scene s = Launch();
		s.Tap("HowToPlayButton", "OnHowToPlayButton");
		s.Wait(0.3f);
		Assert.True(Scene.Find("Page1") != null);
		s.Tap("HowToPlayBoard", "OnRightButton");
		s.Wait(0.2f);
		Assert.True(Scene.Find("Page1") == null);
		Assert.True(Scene.Find("Page2") != null);
		s.Tap("HowToPlayBoard", "OnLeftButton");
		s.Wait(0.2f);
		// From page 2, two left turns pass page 1 and wrap to page 5.
		s.Tap("HowToPlayBoard", "OnLeftButton");
		s.Wait(0.2f);
		Assert.True(Scene.Find("Page5") != null);
	}

	[Fact]
	public void DebugSaveThenLoadRestoresTheSnapshotAndButtonAreasToggle()
	{
		Scene s = NewGame(debug: true);
		// The debug build shows the current screen number, 100, as text.
		Assert.Equal("100", s.app.m_DebugScreenText.text);
		s.Tap("MenuButton", "OnMenuButton");
		s.Tap("DebugSaveButton", "OnSaveButton");
		s.Tap("MenuBoard", "OnCloseButton");
		s.Wait(0.3f);
		s.Tap("ScreenButton130", "OnScreenButton");
		s.Tap("MenuButton", "OnMenuButton");
		s.Tap("DebugLoadButton", "OnLoadButton");
		Assert.True(s.ui.m_TitleUIObj.activeSelf);
		// Loading the snapshot returns to the title and undoes the SHIKAKE6 change made after the
		// save.
		Assert.Equal(Const.EventInfo.OFF, ApplicationController.eventInfo[Const.Event.SHIKAKE6]);
		Assert.True(Scene.Find("MenuBoard") == null);
		s.Tap("DispButtonAreaButton", "OnDispButtonAreaButton");
		s.Tap("LoadGameButton", "OnLoadGameButton");
		s.Wait(0.5f);
		// With button areas shown, screen buttons are tinted to alpha 150 out of 255.
		Assert.Equal(150, ((Color32)Scene.Find("ScreenButton110").GetComponent<Image>().color).a);
	}
}

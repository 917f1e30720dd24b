// The host's part: the menu, sound, new-game confirm and how-to-play board prefabs, and the title
// menu's how-to-play button, with their localized texts.
using System;
using AutoLocalization;
using UnityEngine;
using UnityEngine.UI;

public partial class Scene
{
	partial void BuildMenuBoards()
	{
		Localized(Make("HowToPlayButton", ui.m_TitleMenuButtonObj.transform, typeof(HowToPlayButton)).transform, "Text", LocalizedTextKey.BtnHowToPlay);

		// メニュー: how-to-play, language, sound; debug save and load (shown in debug builds)
		GameObject menu = Board("MenuBoard", "Menu");
		Localized(Make("HowToPlayButton", menu.transform, typeof(HowToPlayButton)).transform, "Text", LocalizedTextKey.BtnHowToPlay);
		Localized(Make("LanguageButton", menu.transform, typeof(LanguageButton)).transform, "Text", LocalizedTextKey.Language);
		GameObject music = Make("MenuMusicButton", menu.transform);
		music.tag = "MenuMusicButton";
		Add(music, typeof(MenuMusicButton));
		MenuBoard menuBoard = menu.AddComponent<MenuBoard>();
		menuBoard.m_DebugSaveButtonObj = Make("DebugSaveButton", menu.transform, typeof(DebugSaveButton));
		menuBoard.m_DebugLoadButtonObj = Make("DebugLoadButton", menu.transform, typeof(DebugLoadButton));
		Fill(menuBoard);
		ui.m_MenuBoardPrefab = menu;

		// サウンド: on/off, music and effect volumes
		GameObject sound = Board("SoundBoard", "Music", "Sound");
		Make("MusicButton", sound.transform, typeof(MusicButton));
		Add(sound, typeof(SoundBoard));
		ui.m_SoundBoardPrefab = sound;

		GameObject kakunin = Board("NewGameKakuninBoard", "LostData", "WantToProceed");
		Add(kakunin, typeof(NewGameKakuninBoard));
		ui.m_NewGameKakuninBoardPrefab = kakunin;

		// 遊び方: five pages (page 1 shown first), each with its page mark and texts
		GameObject how = Board("HowToPlayBoard");
		HowToPlayBoard howBoard = how.AddComponent<HowToPlayBoard>();
		for (int n = 1; n <= 5; n++) {
			GameObject page = Make("Page" + n, how.transform, n == 1 ? typeof(HowToPlayPage1) : typeof(HowToPlayPage));
			Transform text = page.GetComponent<HowToPlayPage>().m_LocalizeObj.transform;
			Localized(text, "HelpTitle" + n + "Text", (LocalizedTextKey)Enum.Parse(typeof(LocalizedTextKey), "HelpTitle" + n));
			Localized(text, "HelpTips" + n + "Text", (LocalizedTextKey)Enum.Parse(typeof(LocalizedTextKey), "HelpTips" + n));
			page.SetActive(n == 1);
			typeof(HowToPlayBoard).GetField("m_Page" + n + "Obj").SetValue(howBoard, page);
		}
		Fill(howBoard);
		ui.m_HowToPlayBoardPrefab = how;
	}

	GameObject Board(string name, params string[] texts)
	{
		GameObject g = Make(name, prefabs, typeof(RectTransform));
		foreach (string key in texts) Localized(g.transform, key + "Text", (LocalizedTextKey)Enum.Parse(typeof(LocalizedTextKey), key));
		return g;
	}
}

/*
 * Checks where the title texts come from: the system language passed to Launch when nothing is
 * saved, or a choice made on the language board. A board choice is saved in PlayerPrefs and
 * survives Relaunch. StartText reads the start button's label, and Choose opens the board and taps
 * the option by its language index.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The language at launch and the language board.</summary>
public class LanguageTests : GameTest
{
	static string StartText(Scene s)
	{
		return s.ui.m_TitleButtonObj.GetComponent<TitleButtonObj>().m_StartButtonTextObj.GetComponent<Text>().text;
	}

	void Choose(int language)
	{
		m_Scene.Tap("LanguageButton", "OnLanguageButton");
		m_Scene.Wait(0.3f);
		m_Scene.Tap("LanguageBoard", "OnLanguageButton", language);
	}

	[Fact]
	public void SystemLanguagePicksTheTexts()
	{
		Assert.Equal("はじめから", StartText(Launch(language: SystemLanguage.Japanese)));
		// The system language sets the text but is not written to PlayerPrefs.
		Assert.False(PlayerPrefs.HasKey(Const.PlayerPrefsKey.Language));
	}

	[Fact]
	public void ChoosingOnTheBoardSavesAndChangesTheTexts()
	{
		Scene s = Launch();
		Assert.Equal("Start", StartText(s));
		Choose(Const.Language.GERMAN);
		Assert.Equal("Starten", StartText(s));
		s.Wait(0.3f);
		// No child left under the canvas parent means the board has closed.
		Assert.Equal(0, s.ui.canvasParent.childCount);
		Assert.Equal(Const.Language.GERMAN, PlayerPrefs.GetInt(Const.PlayerPrefsKey.Language));
		Assert.Equal("Starten", StartText(Relaunch()));
	}

	[Fact]
	public void ArabicShowsTheImageObjects()
	{
		Scene s = Launch();
		TitleButtonObj tb = s.ui.m_TitleButtonObj.GetComponent<TitleButtonObj>();
		Choose(Const.Language.ARABIC);
		Assert.True(tb.m_StartButtonARTextImageObj.activeSelf);
		Assert.False(tb.m_StartButtonTextObj.activeSelf);
		Assert.True(s.ui.m_ARTitleObj.activeSelf);
		Assert.False(s.ui.m_TitleObj.activeSelf);
	}
}

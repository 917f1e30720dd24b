// The host's part: the localized texts of the title, the title's language button and the language
// board prefab; Localize/Localized give any text object its LocalizedText key.
using AutoLocalization;
using UnityEngine;
using UnityEngine.UI;

public partial class Scene
{
	partial void BuildLanguage()
	{
		// タイトル: Start/Load texts and their Arabic images inside their buttons
		TitleButtonObj tb = ui.m_TitleButtonObj.GetComponent<TitleButtonObj>();
		foreach (GameObject g in new[] { tb.m_StartButtonTextObj, tb.m_StartButtonARTextImageObj }) g.transform.SetParent(tb.m_StartButtonObj.transform, false);
		foreach (GameObject g in new[] { tb.m_LoadButtonTextObj, tb.m_LoadButtonARTextImageObj }) g.transform.SetParent(tb.m_LoadButtonObj.transform, false);
		Localize(tb.m_StartButtonTextObj, LocalizedTextKey.BtnPlayStart);
		Localize(tb.m_LoadButtonTextObj, LocalizedTextKey.BtnLoadGame);

		// タイトルメニューの言語ボタン
		GameObject button = Make("LanguageButton", ui.m_TitleMenuButtonObj.transform);
		Add(button, typeof(LanguageButton));
		Localized(button.transform, "Text", LocalizedTextKey.Language);

		// 言語選択画面: a button per Const.Language value
		GameObject board = Make("LanguageBoard", prefabs, typeof(RectTransform));
		Localized(board.transform, "Text", LocalizedTextKey.Language);
		board.AddComponent<LanguageBoard>().m_LanguageButtonObj = new GameObject[Const.Language.ARABIC + 1];
		Fill(board.GetComponent<LanguageBoard>());
		ui.m_LanguageBoardPrefab = board;
	}

	/// <summary>Gives the object a Text that shows the key in the language in use.</summary>
	public static Text Localize(GameObject g, LocalizedTextKey key)
	{
		Text t = g.AddComponent<Text>();
		g.AddComponent<LocalizedText>().m_Key = key;
		return t;
	}

	/// <summary>A child with a Text that shows the key in the language in use.</summary>
	public static Text Localized(Transform parent, string name, LocalizedTextKey key)
	{
		return Localize(Make(name, parent), key);
	}
}

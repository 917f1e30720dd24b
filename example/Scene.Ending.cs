// The host's part: the escape ending. The clear screen's scripts on the objects Scene.cs makes
// (ClearObj with its Arabic text switch, ClearButtonObj, ShareButton, the banner buttons, and the title's banner), the
// ReviewManager singleton, and the share image the game loads from Resources.
using AutoLocalization;
using UnityEngine;

public partial class Scene
{
	partial void BuildEnding()
	{
		Localize(Add<ClearObj>(ui.m_ClearObj).m_TextObj, LocalizedTextKey.EscapeSuccess);
		Localized(ui.m_ClearImageObj.transform, "Text", LocalizedTextKey.Congrats);
		Localize(Add<ClearButtonObj>(ui.m_ClearButtonObj).m_TitleImageObj, LocalizedTextKey.Title);
		Localized(ui.m_TitleObj.transform, "Text", LocalizedTextKey.EscapeGame);
		Make("ShareButton", ui.m_ClearObj.transform, typeof(ShareButton));
		Add<MyAdsBannerButton>(ui.m_ClearMyAdsBannerButtonObj).m_onKomorebi = true;
		Add<MyAdsBannerButton>(ui.m_MyAdsBannerButtonObj).m_onKomorebi = true;
		Add(ui.m_BrarodexBannerButtonObj, typeof(BrarodexBannerButton));
		Add(Make("BrarodexButton", ui.m_ClearObj.transform), typeof(BrarodexButton));
		Make("ReviewManager", null, typeof(ReviewManager));
		Resources.Add("Share/shareImage", new Texture2D { name = "shareImage" });
	}
}

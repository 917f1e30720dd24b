// The host's part for the hints: the watch-ads boards, the error board, the hint board with
// a hint prefab per puzzle, the answer board with its answer prefabs.
using System;
using System.Linq;
using AutoLocalization;
using UnityEngine;
using UnityEngine.UI;

public partial class Scene
{
	// Each hint's pages, by hint number (its puzzle's event; 3 and 39 no puzzle sets): the screen
	// each page shows, the puzzle's screens; as many pages as its HintN class poses. A hint whose
	// event a screen saves when seen shows that screen on the page marked '*', which saves it.
	static readonly string HintPages = "1:120,120,120,120,120,120,120 2:521,521 4:541,541 5:540,540 6:100,130* "
		+ "7:523,523,524,524,524 8:510,510 9:200,210* 10:510,511,210 11:550,550,550 12:113,113 13:140,140 14:140,140 "
		+ "15:141,141,141,200*,210 16:322,322,200,210 17:141,141,141,141,200*,210 18:561,561,561,141,210 19:110,110 "
		+ "20:400,400 21:424,132* 22:424,220* 23:424,421* 24:424,920* 25:424,424 26:425,425 27:910,910 28:930,931,931 "
		+ "29:600,600 30:630,630 31:621,621 32:611,611 33:528,800* 34:527,527,527,528,528,528 35:711,712 36:411,412 "
		+ "37:411,413 38:141,141 40:930,930";
	// The answers (the hints with an answer button), as many pages as each AnswerN class poses.
	static readonly string AnswerPages = "1:120,120 5:540,540 7:523,524 10:511,511,511,511,511,511 "
		+ "14:140,140,140,140,140,140,140,140 16:210,322 18:210,561 28:931,931 31:621,621,621,621,621 "
		+ "34:528,528,528,528,528,528,528,528,528,528,528 35:712,712,712,712";

	partial void BuildHints()
	{
		ui.m_WatchAdsBoardPrefab = Make("WatchAdsBoard", prefabs, typeof(RectTransform), typeof(WatchAdsBoard));
		ui.m_WatchAdsAnswerBoardPrefab = Make("WatchAdsAnswerBoard", prefabs, typeof(RectTransform), typeof(WatchAdsAnswerBoard));
		ui.m_ErrorAdsBoardPrefab = Make("ErrorMovieAdBoard", prefabs, typeof(RectTransform), typeof(ErrorMovieAdBoard));
		WatchAdsBoard ads = ui.m_WatchAdsBoardPrefab.GetComponent<WatchAdsBoard>();
		Localize(ads.m_TextObj, LocalizedTextKey.WatchAds);
		Localize(ads.m_NetTextObj, LocalizedTextKey.AdsInternet);
		WatchAdsAnswerBoard answerAds = ui.m_WatchAdsAnswerBoardPrefab.GetComponent<WatchAdsAnswerBoard>();
		Localize(answerAds.m_TextObj, LocalizedTextKey.WatchAds);
		Localize(answerAds.m_NetTextObj, LocalizedTextKey.AdsInternet);
		ErrorMovieAdBoard error = ui.m_ErrorAdsBoardPrefab.GetComponent<ErrorMovieAdBoard>();
		Localize(error.m_Text1Obj, LocalizedTextKey.AdsError);
		Localize(error.m_Text2Obj, LocalizedTextKey.TryAgain);
		for (int i = 1; i <= 10; i++) Ensure(room.transform, "hako_can_futaGRP/hako_can_button" + i);

		var answers = AnswerPages.Split(' ').Select(Pages).ToArray();
		AnswerBoard answerBoard = Make("AnswerBoard", prefabs, typeof(RectTransform), typeof(AnswerBoard)).GetComponent<AnswerBoard>();
		answerBoard.m_AnswerNo = answers.Select(a => a.no).ToArray();
		answerBoard.m_AnswerPrefab = answers.Select(a => PagedPrefab<AnswerBase>("Answer", a.no, a.screens).gameObject).ToArray();
		ui.m_AnswerBoardPrefab = answerBoard.gameObject;

		var hints = HintPages.Split(' ').Select(Pages).ToArray();
		HintBoard hintBoard = Make("HintBoard", prefabs, typeof(RectTransform), typeof(HintBoard)).GetComponent<HintBoard>();
		hintBoard.tag = "HintBoard";
		hintBoard.m_HintNo = hints.Select(h => h.no).ToArray();
		hintBoard.m_HintPrefab = hints.Select(h => {
			HintBase hint = PagedPrefab<HintBase>("Hint", h.no, h.screens);
			hint.m_OnAnswer = answerBoard.m_AnswerNo.Contains(h.no);
			hint.m_OnEvent = h.savePage > 0;
			hint.m_EventNo = new[] { h.no };
			hint.m_SaveEventPageNo = new[] { h.savePage };
			return hint.gameObject;
		}).ToArray();
		ui.m_HintBoardPrefab = hintBoard.gameObject;
	}

	static (int no, int[] screens, int savePage) Pages(string entry)
	{
		string[] p = entry.Split(':', ',');
		return (int.Parse(p[0]), p.Skip(1).Select(s => int.Parse(s.TrimEnd('*'))).ToArray(), Math.Max(0, Array.FindIndex(p, s => s.EndsWith("*"))));
	}

	/// <summary>A hint or answer prefab (its HintN/AnswerN class, else the base class): the paging,
	/// close and answer buttons, and a page with a blinking tap image for each screen.</summary>
	T PagedPrefab<T>(string kind, int no, int[] screens) where T : Component
	{
		GameObject g = Make(kind + no, prefabs, typeof(RectTransform));
		Ensure(g.transform, "HintRightButton/RightImageObj/Image").parent.parent.gameObject.AddComponent<HintRightButton>();
		Ensure(g.transform, "HintLeftButton/LeftImageObj").parent.gameObject.AddComponent<HintLeftButton>();
		Ensure(g.transform, "HintCloseButton/CloseImage").parent.gameObject.AddComponent<HintCloseButton>();
		if (kind == "Hint") Localized(Ensure(g.transform, "HintAnswerButton/AnswerImageObj").parent.gameObject.AddComponent<HintAnswerButton>().transform, "Text", LocalizedTextKey.Answer);
		T c = (T)g.AddComponent(typeof(T).Assembly.GetType(kind + no) ?? typeof(T));
		GameObject[] pages = screens.Select((s, i) => Make("Page" + (i + 1), g.transform, typeof(Image))).ToArray();
		foreach (GameObject page in pages) {
			HintTapImage tap = Make("TapImage", page.transform, typeof(Image)).AddComponent<HintTapImage>();
			tap.m_TapImage = tap.GetComponent<Image>();
			Fill(tap);
		}
		typeof(T).GetField("m_PageObj").SetValue(c, pages);
		typeof(T).GetField("m_ScreenNo").SetValue(c, screens);
		Fill(c);
		return c;
	}
}

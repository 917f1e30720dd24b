// The host's part: the floor-2 puzzle screens 600-932: which screen buttons they hold, the buttons
// their scripts show, back targets the rules miss, and the one value only the editor held.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class Scene
{
	// Rule buttons that lead nowhere (612 has no case of its own) or skip a step (621 comes from
	// opening the champagne on 620, 931 from using the hammer on 930, 932 from solving 931).
	static readonly Dictionary<int, int[]> Floor2Drop = new Dictionary<int, int[]> {
		{ 610, new[] { 612 } }, { 620, new[] { 621 } }, { 930, new[] { 931, 932 } },
	};
	// There is no 710: the figures are reached from 700 and go back there; 621, 931 and 932 stand
	// for 620 and 930, which would show them again.
	static readonly Dictionary<int, int> Floor2Back = new Dictionary<int, int> { { 711, 700 }, { 712, 700 }, { 621, 600 }, { 931, 900 }, { 932, 900 } };
	// The champagne opener's four-digit code (Screen612.m_SeikaiAngo).
	const int CHAMPAGNE_CODE = 1225;

	partial void ConfigureFloor2(int no, GameObject screen)
	{
		if (no < 600 || no > 999) return;
		if (Floor2Drop.ContainsKey(no)) foreach (int n in Floor2Drop[no]) UnityEngine.Object.Destroy(screen.transform.Find("ScreenButton" + n).gameObject);
		if (Floor2Back.ContainsKey(no)) screen.GetComponent<ScreenController>().m_BackNo = Floor2Back[no];
		switch (no) {
		case 700: Make("ScreenButton711", screen.transform, typeof(Image), typeof(ScreenButton)).GetComponent<ScreenButton>().m_ScreenNo = 711; break;
		case 612:
			Screen612 s612 = screen.GetComponent<Screen612>();
			s612.m_SeikaiAngo = CHAMPAGNE_CODE;
			s612.m_UnlockEventNo = Const.Event.SHIKAKE32;
			Floor2Button(s612.m_ScreenButton, 611);
			Add(s612.m_OKButton, typeof(ShikakeButton));
			break;
		case 621: Add(screen.GetComponent<Screen621>().m_OKButton, typeof(ShikakeButton)); break;
		case 712:
			Floor2Button(screen.GetComponent<Screen712>().m_ScreenButton, 711);
			Add(screen.GetComponent<Screen712>().m_OKButton, typeof(ShikakeButton));
			break;
		case 931: Floor2Button(screen.GetComponent<Screen931>().m_ScreenButton, 932); break;
		}
	}

	/// <summary>A button field of a screen script made a screen button to screen n.</summary>
	static void Floor2Button(GameObject button, int n)
	{
		button.name = "ScreenButton" + n;
		Add<ScreenButton>(button).m_ScreenNo = n;
	}
}

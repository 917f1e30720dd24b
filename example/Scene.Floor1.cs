// The host's part: the floor-1 puzzle screens 110-141, 200-322 and the brick screens 531/540/560:
// which screen buttons they hold, the buttons their scripts show, back targets the rules miss.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class Scene
{
	// Rule buttons that lead nowhere (a variant has no case of its own) or skip a lock (120→122,
	// 140→141); 114 is reached from the lit fireplace (113).
	static readonly Dictionary<int, int[]> Floor1Drop = new Dictionary<int, int[]> {
		{ 110, new[] { 114 } }, { 120, new[] { 121, 122, 125 } }, { 140, new[] { 141 } },
		{ 320, new[] { 322 } }, { 540, new[] { 541 } }, { 560, new[] { 561 } },
	};
	// Buttons the screens' back targets tell of (Screen112/133/210/531 Start).
	static readonly Dictionary<int, int[]> Floor1Extra = new Dictionary<int, int[]> {
		{ 100, new[] { 210 } }, { 110, new[] { 133, 531 } }, { 111, new[] { 531 } }, { 112, new[] { 133 } }, { 130, new[] { 112 } },
	};
	// 114 and 125 are reached from 113 and 110; a variant goes back past the screen it stands for.
	static readonly Dictionary<int, int> Floor1Back = new Dictionary<int, int> { { 114, 113 }, { 121, 100 }, { 125, 110 }, { 141, 100 } };

	partial void ConfigureFloor1(int no, GameObject screen)
	{
		if (Floor1Drop.ContainsKey(no)) foreach (int n in Floor1Drop[no]) UnityEngine.Object.Destroy(screen.transform.Find("ScreenButton" + n).gameObject);
		if (Floor1Extra.ContainsKey(no)) foreach (int n in Floor1Extra[no]) Make("ScreenButton" + n, screen.transform, typeof(Image), typeof(ScreenButton)).GetComponent<ScreenButton>().m_ScreenNo = n;
		if (Floor1Back.ContainsKey(no)) screen.GetComponent<ScreenController>().m_BackNo = Floor1Back[no];
		switch (no) {
		case 120:
			ToScreen(screen.GetComponent<Screen120>().m_ScreenButtonObj, 122);
			Add(screen.GetComponent<Screen120>().m_OKButton, typeof(ShikakeButton));
			break;
		case 121: ToScreen(screen.GetComponent<Screen121>().m_ScreenButtonObj, 122); break;
		case 140: Add(screen.GetComponent<Screen140>().m_OKButton, typeof(ShikakeButton)); break;
		case 322:
			ToScreen(screen.GetComponent<Screen322>().m_ScreenButton, 321);
			Add(screen.GetComponent<Screen322>().m_OKButton, typeof(ShikakeButton));
			break;
		}
	}

	/// <summary>A button field of a screen script made a screen button to screen n.</summary>
	static void ToScreen(GameObject button, int n)
	{
		button.name = "ScreenButton" + n;
		Add<ScreenButton>(button).m_ScreenNo = n;
	}
}

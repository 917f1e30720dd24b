/*
 * Checks the floor 2 puzzles. Every test starts from a save with the ladder extended and climbs to
 * 600 through Climb, then plays one puzzle and reads the resulting event flags, item table and
 * room objects. Later steps get their earlier events passed in, such as the mouse having taken the
 * coin and given the champagne before the glasses are poured. Room reads from m_Scene, which
 * Continue and Relaunch keep pointing at the current scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Floor 2: 611/612, the zoom board's champagne, 621, 711/712, 910, 930-932, the mouse.</summary>
public class Floor2Tests : GameTest
{
	/// <summary>Continues a save with the ladder up (SHIKAKE20) and these events on and items held,
	/// then climbs to 600.</summary>
	Scene Climb(int[] events, params int[] items)
	{
		// SHIKAKE20 is appended so the up-down button is shown on the start screen.
		Scene s = Continue(events.Append(Const.Event.SHIKAKE20).ToArray(), items);
		s.Tap("UpDownButton", "OnUpDownButton");
		return s;
	}

	static bool On(int e) { return ApplicationController.eventInfo[e] == Const.EventInfo.ON; }
	static int Info(int item) { return ApplicationController.itemInfo[item]; }
	static void Taps(Scene s, string obj, params int[] buttons) { foreach (int b in buttons) s.Tap(obj, "OnButton" + b); }
	GameObject Room(string path) { return m_Scene.room.transform.Find(path).gameObject; }

	[Fact]
	public void OpenerCodeOn612OpensTheBoxOf611()
	{
		Scene s = Climb(new int[0]);
		s.Tap("ScreenButton610", "OnScreenButton");
		s.Tap("ScreenButton611", "OnScreenButton");
		// While the box is locked, 611 goes on to the 612 code screen.
		Assert.Equal(612, ApplicationController.nowScreenNo);
		s.Tap("Screen612", "OnOKButton");
		Assert.False(On(Const.Event.SHIKAKE32));
		// Presses per button: 1, 2, 2 and 5.
		Taps(s, "Screen612", 1, 2, 2, 3, 3, 4, 4, 4, 4, 4);
		s.Tap("Screen612", "OnOKButton");
		Assert.True(On(Const.Event.SHIKAKE32));
		// With SHIKAKE32 on, 611 stays on 611, and its opener can be taken after 0.4 s.
		s.Tap("ScreenButton611", "OnScreenButton");
		s.Wait(0.4f);
		s.Tap("Screen611", "OnGetItemButton");
		Assert.Equal(611, ApplicationController.nowScreenNo);
		Assert.Equal(Const.ItemInfo.GET_ITEM, Info(Const.Item.CHAMPAGNE_AKERUMONO));
	}

	[Fact]
	public void MouseWakesTakesTheSelectedCoinAndGivesTheChampagne()
	{
		Scene s = Climb(new int[0], Const.Item.COIN);
		s.Touch("Nezumi");
		// The first touch wakes the mouse. A touch 2.5 s later, without the coin selected, does
		// nothing.
		s.Wait(2.5f);
		s.Touch("Nezumi");
		Assert.False(On(Const.Event.SHIKAKE29));
		s.Tap("Item", "OnItemButton", 0);
		s.Touch("Nezumi");
		Assert.True(On(Const.Event.SHIKAKE29));
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, Info(Const.Item.COIN));
		// 5.5 s after taking the coin, the mouse at 630 gives the champagne, which lands in slot
		// 0, freed by the coin.
		s.Wait(5.5f);
		s.Tap("ScreenButton630", "OnScreenButton");
		s.Touch("Nezumi");
		Assert.True(On(Const.Event.SHIKAKE30));
		Assert.Equal(Const.Item.CHAMPAGNE, ApplicationController.itemTBL[0]);
	}

	[Fact]
	public void OpenerOnTheZoomedChampagneOpensItAndMovesTo621()
	{
		Scene s = Climb(new[] { Const.Event.SHIKAKE29, Const.Event.SHIKAKE30, Const.Event.SHIKAKE32 }, Const.Item.CHAMPAGNE, Const.Item.CHAMPAGNE_AKERUMONO);
		s.Tap("ScreenButton620", "OnScreenButton");
		s.Tap("Item", "OnItemButton", 0);
		s.Tap("Item", "OnItemButton", 0);
		// Two taps on slot 0 open the champagne on the zoom board. Tapping it with the champagne
		// itself selected does not open it.
		s.Tap("ZoomItemBoard", "OnItemButton");
		Assert.False(On(Const.Event.SHIKAKE44));
		s.Tap("Item", "OnItemButton", 1);
		s.Tap("ZoomItemBoard", "OnItemButton");
		Assert.True(On(Const.Event.SHIKAKE44));
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, Info(Const.Item.CHAMPAGNE_AKERUMONO));
		Assert.Equal(Const.Item.CHAMPAGNE_OPEN, ApplicationController.itemTBL[0]);
		s.Tap("ZoomItemBoard", "OnCloseButton");
		s.Wait(0.3f);
		// Closing the board moves the game to 621 within 0.3 s.
		Assert.Equal(621, ApplicationController.nowScreenNo);
	}

	[Fact]
	public void GlassesFilled3412UnlockAndTheMouseBringsAFigure()
	{
		Scene s = Climb(new[] { Const.Event.SHIKAKE29, Const.Event.SHIKAKE30, Const.Event.SHIKAKE32, Const.Event.SHIKAKE44 }, Const.Item.CHAMPAGNE_OPEN);
		s.Touch("Nezumi");
		s.Wait(2.5f);						// awake: it lies down again 10 s later
		s.Tap("ScreenButton620", "OnScreenButton");
		Assert.Equal(621, ApplicationController.nowScreenNo);
		Taps(s, "Screen621", 1);
		// Pouring with nothing selected records nothing, and all four counts stay 0.
		Assert.Equal(new int[4], ApplicationController.shikake31Pass);
		s.Tap("Item", "OnItemButton", 0);
		Taps(s, "Screen621", 1, 2, 3, 4);
		s.Tap("Screen621", "OnOKButton");
		Assert.False(On(Const.Event.SHIKAKE31));
		// Added to the failed 1, 2, 3, 4 pours, these make counts of 3, 4, 1 and 2, the 3412 of
		// the test name. Glass 1, at three pours, stands at 0.75.
		Taps(s, "Screen621", 1, 1, 2, 2, 2, 4);
		Assert.Equal(0.75f, Room("glass_osake/glass1/osake").transform.localScale.y);
		s.Tap("Screen621", "OnOKButton");
		Assert.True(On(Const.Event.SHIKAKE31));
		Assert.Equal("UnlockSprite", s.ui.m_LockImageObj.GetComponent<UnityEngine.UI.Image>().sprite.name);
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, Info(Const.Item.CHAMPAGNE_OPEN));
		s.Wait(10f);						// brought the figure, not asleep holding it
		s.Tap("PanelWall", "OnBackButton");
		s.Touch("Nezumi");
		Assert.True(On(Const.Event.SHIKAKE45));
		Assert.Equal(Const.ItemInfo.GET_ITEM, Info(Const.Item.KIKORI2));
	}

	[Fact]
	public void FiguresPinkMidoriMizuOrangeOpenTheLidOf711()
	{
		Scene s = Climb(new int[0], Const.Item.KIKORI1, Const.Item.KIKORI2, Const.Item.KIKORI4);
		s.Tap("PanelWall", "OnRightButton");
		s.Tap("ScreenButton711", "OnScreenButton");
		Assert.Equal(712, ApplicationController.nowScreenNo);
		Assert.False(Room("LoftUnBake/item_set_kikori_pink").activeSelf);
		Taps(s, "Screen712", 1, 3);			// mizu from place 1 to place 3
		s.Tap("Item", "OnItemButton", 0);	// pink
		Taps(s, "Screen712", 1);
		s.Tap("Item", "OnItemButton", 2);	// orange
		Taps(s, "Screen712", 2);
		s.Tap("Item", "OnItemButton", 1);	// midori
		Taps(s, "Screen712", 4);
		s.Tap("Screen712", "OnOKButton");
		Assert.False(On(Const.Event.SHIKAKE35));
		Assert.True(Room("LoftUnBake/item_set_kikori_pink").activeSelf);
		s = Relaunch();
		s.Tap("LoadGameButton", "OnLoadGameButton");
		s.Wait(0.5f);
		// shikake35Pass survives the relaunch. With pink 1, midori 2, mizu 3 and orange 4, it
		// reads pink, orange, mizu, midori at places 1 to 4. Swapping places 2 and 4 makes 1, 2,
		// 3, 4.
		Assert.Equal(new[] { 1, 4, 3, 2 }, ApplicationController.shikake35Pass);
		s.Tap("UpDownButton", "OnUpDownButton");
		s.Tap("PanelWall", "OnRightButton");
		s.Tap("ScreenButton711", "OnScreenButton");
		Taps(s, "Screen712", 2, 4);			// swap orange and midori
		s.Tap("Screen712", "OnOKButton");
		Assert.True(On(Const.Event.SHIKAKE35));
		s.Tap("ScreenButton711", "OnScreenButton");
		GameObject key = Scene.Find("Screen711").GetComponent<Screen711>().m_GetItemButtonObj;
		Assert.False(key.activeSelf);
		// The key appears on 711 only after a delay, within 1.1 s.
		s.Wait(1.1f);
		Assert.True(key.activeSelf);
		s.Tap("Screen711", "OnGetItemButton");
		Assert.Equal(Const.ItemInfo.GET_ITEM, Info(Const.Item.LAST_KEY));
	}

	[Fact]
	public void SelectedSawCutsTheWindowWood()
	{
		Scene s = Climb(new int[0], Const.Item.NOKOGIRI);
		s.Tap("PanelWall", "OnLeftButton");
		s.Tap("ScreenButton910", "OnScreenButton");
		s.Tap("Screen910", "OnUseItemButton");
		s.Wait(1.1f);
		// The use button without the saw selected leaves the wood uncut.
		Assert.False(On(Const.Event.SHIKAKE27));
		s.Tap("Item", "OnItemButton", 0);
		s.Tap("Screen910", "OnUseItemButton");
		s.Wait(1.1f);
		Assert.True(On(Const.Event.SHIKAKE27));
		Assert.True(Room("LoftUnBake/madonoki_cut").activeSelf);
		Assert.False(Room("LoftUnBake/madonoki").activeSelf);
	}

	[Fact]
	public void HammerHitsMoles1468WhileUpAndTheGateGivesAFigure()
	{
		Scene s = Climb(new[] { Const.Event.SHIKAKE27 }, Const.Item.HAMMER);
		s.Tap("PanelWall", "OnLeftButton");
		s.Tap("ScreenButton930", "OnScreenButton");
		s.Tap("Item", "OnItemButton", 0);
		s.Tap("Screen930", "OnUseItemButton");
		Assert.Equal(931, ApplicationController.nowScreenNo);
		// Mole n is up 1.0-2.0 s after the start, 0.2 (n - 1) s earlier; a strike lands 0.1 s later.
		Screen931 screen = Scene.Find("Screen931").GetComponent<Screen931>();
		// From the start, mole 6 is up from 0.0 to 1.0 s, mole 8 from -0.4 to 0.6 and mole 4 from
		// 0.4 to 1.4. Taps at 0.0, 0.2 and 0.4 land at 0.1, 0.3 and 0.5, giving three hits, so hit
		// image 2 is on and image 3 is off.
		foreach (int n in new[] { 6, 8, 4, 1 }) {
			s.Tap("Screen931", "OnButton" + n);		// 1 lands at 0.7 s: down, a miss
			s.Wait(0.2f);
		}
		Assert.True(screen.m_HitImageObj[2].activeSelf);
		Assert.False(screen.m_HitImageObj[3].activeSelf);
		s.Wait(0.2f);
		// The loop takes 0.8 s and the wait 0.2 s more, so this tap on mole 1 lands at 1.1 s,
		// inside its 1.0 to 2.0 s window, for the fourth hit.
		s.Tap("Screen931", "OnButton1");
		s.Wait(0.2f);
		Assert.True(On(Const.Event.SHIKAKE28));
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, Info(Const.Item.HAMMER));
		// Finishing deletes the hammer and returns mole 6 to the origin.
		Assert.Equal(Vector3.zero, Room("LoftUnBake/mogura6").transform.localPosition);
		s.Tap("ScreenButton932", "OnScreenButton");
		s.Wait(0.6f);
		s.Tap("Screen932", "OnGetItemButton");
		Assert.True(On(Const.Event.SHIKAKE41));
		Assert.Equal(Const.ItemInfo.GET_ITEM, Info(Const.Item.KIKORI1));
	}
}

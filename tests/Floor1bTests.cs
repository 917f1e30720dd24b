/*
 * Plays the floor 1 puzzles at the door, toolbox, sundial, shelves, photo and drawers, each from a
 * save made by Continue or from a new game. Most tests first show that a wrong input or a missing
 * condition leaves the puzzle's event off. They then show the right input turning it on, and
 * finally take the reward and check it in itemTBL or itemInfo. The helpers batch taps on one
 * object and read event flags, item states and the lock sprite.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Floor 1: ladder 400, door 411-414, toolbox 423-425, sundial 510-512, shelves
/// 520-528, photo 541, drawers 550/561.</summary>
public class Floor1bTests : GameTest
{
	/// <summary>
	/// Taps the named methods on one object in order, with no wait between them.
	/// </summary>
	static void Taps(Scene s, string obj, params string[] methods) { foreach (string m in methods) s.Tap(obj, m); }
	/// <summary>
	/// Repeats one method name n times, so press counts can be built into a tap list.
	/// </summary>
	static string[] Times(string method, int n) { return Enumerable.Repeat(method, n).ToArray(); }
	static bool On(int e) { return ApplicationController.eventInfo[e] == Const.EventInfo.ON; }
	static int Info(int item) { return ApplicationController.itemInfo[item]; }
	/// <summary>
	/// Returns the lock image's sprite name, or "hidden" when the image is not active in the
	/// hierarchy.
	/// </summary>
	static string Lock(Scene s) { return s.ui.m_LockImageObj.activeInHierarchy ? s.ui.m_LockImageObj.GetComponent<UnityEngine.UI.Image>().sprite.name : "hidden"; }

	[Fact]
	public void LadderGoesUpWithTheSelectedRodThenLeadsToFloor2()
	{
		Scene s = Continue(new int[0], Const.Item.KAIHEI_BO);
		Taps(s, "PanelWall", "OnLeftButton", "OnLeftButton");
		// With the rod not selected, the ladder tap changes nothing.
		s.Tap("Screen400", "OnHashigoButton");
		Assert.False(On(Const.Event.SHIKAKE20));
		s.Tap("Item", "OnItemButton", 0);
		s.Tap("Screen400", "OnHashigoButton");
		Assert.True(On(Const.Event.SHIKAKE20));
		// Using the rod deletes it, and a third tap on the extended ladder climbs to 600.
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, Info(Const.Item.KAIHEI_BO));
		Assert.True(s.room.transform.Find("hashigo_nobita").gameObject.activeSelf);
		Assert.True(s.panelWall.m_UpDownButtonObj.activeSelf);
		s.Tap("Screen400", "OnHashigoButton");
		Assert.Equal(600, ApplicationController.nowScreenNo);
	}

	[Fact]
	public void DoorOpensWithTheLastKeyAndTheArrowCodeAndReachesTheClearScreen()
	{
		Scene s = Continue(new[] { Const.Event.SHIKAKE43 }, Const.Item.LAST_KEY);
		Taps(s, "PanelWall", "OnLeftButton", "OnLeftButton");
		s.Tap("ScreenButton410", "OnScreenButton");
		// 410 offers no way to 414 until the door is opened.
		Assert.Null(Scene.Find("ScreenButton414"));
		s.Tap("ScreenButton411", "OnScreenButton");
		// The use button with nothing selected stays on 411.
		s.Tap("Screen411", "OnUseItemButton");
		Assert.Equal(411, ApplicationController.nowScreenNo);
		s.Tap("Item", "OnItemButton", 0);
		s.Tap("Screen411", "OnUseItemButton");
		s.Wait(1f);
		Assert.True(On(Const.Event.SHIKAKE36));
		s.Tap("ScreenButtonObj", "OnScreenButton");
		Assert.Equal(413, ApplicationController.nowScreenNo);
		// This arrow sequence differs from the right one only in its seventh arrow: left instead
		// of right.
		Taps(s, "Screen413", "OnRightButton", "OnDownButton", "OnLeftButton", "OnRightButton", "OnUpButton", "OnDownButton", "OnLeftButton", "OnOKButton");
		Assert.False(On(Const.Event.SHIKAKE37));
		Taps(s, "Screen413", "OnRightButton", "OnDownButton", "OnLeftButton", "OnRightButton", "OnUpButton", "OnDownButton", "OnRightButton", "OnOKButton");
		Assert.True(On(Const.Event.SHIKAKE37));
		Assert.Equal("UnlockSprite", Lock(s));
		s.Tap("ScreenButton", "OnScreenButton");
		Assert.Equal(414, ApplicationController.nowScreenNo);
		Assert.False(s.ui.m_GameObj.activeSelf);
		// Seven and a half seconds after the door opens, the game reaches the clear screen 415.
		s.Wait(7.5f);
		Assert.Equal(415, ApplicationController.nowScreenNo);
		Assert.True(s.ui.m_ClearObj.activeSelf);
	}

	[Fact]
	public void ToolboxOpensOnTheShapeCodeForTheHammerAndTheSawIsTaken()
	{
		Scene s = Continue(new[] { 21, 22, 23, 24 });
		Taps(s, "PanelWall", "OnLeftButton", "OnLeftButton");
		s.Tap("ScreenButton420", "OnScreenButton");
		Assert.Null(Scene.Find("ScreenButton424"));
		s.Tap("ScreenButton423", "OnScreenButton");
		// 0, 1, 2, 3 to 1, 3, 0, 2
		Taps(s, "Screen424", "OnButton1", "OnButton2", "OnButton2", "OnButton3", "OnButton3", "OnButton4", "OnButton4", "OnOKButton");
		Assert.False(On(Const.Event.SHIKAKE25));
		Taps(s, "Screen424", "OnButton4", "OnOKButton");
		Assert.True(On(Const.Event.SHIKAKE25));
		s.Tap("ScreenButtonObj", "OnScreenButton");
		s.Wait(0.4f);
		s.Tap("Screen423", "OnGetItemButton");
		// Once the box is open, 423 shows the hammer 0.4 s after entering. 425 then gives the saw,
		// and the two fill slots 0 and 1 in the order taken.
		Assert.Equal(Const.ItemInfo.GET_ITEM, Info(Const.Item.HAMMER));
		s.Tap("PanelWall", "OnBackButton");
		s.Tap("ScreenButton425", "OnScreenButton");
		s.Tap("Screen425", "OnGetItemButton");
		Assert.Equal(new[] { Const.Item.HAMMER, Const.Item.NOKOGIRI }, ApplicationController.itemTBL.Take(2));
		Assert.True(On(Const.Event.SHIKAKE26));
	}

	[Fact]
	public void SundialTakesTheRodTurnsToFiveTenOneOpensAndStaysSoAfterRelaunch()
	{
		Scene s = Continue(new[] { Const.Event.SHIKAKE9 }, Const.Item.HIDOKEI_BO);
		s.Tap("PanelWall", "OnLeftButton");
		s.Tap("ScreenButton510", "OnScreenButton");
		Assert.Null(Scene.Find("ScreenButton511"));
		Transform bo = s.room.transform.Find("hidokei/hidokei_bo");
		Assert.False(bo.gameObject.activeSelf);
		s.Tap("Item", "OnItemButton", 0);
		// With the rod selected, the first item tap on 510 puts the rod in place and sets
		// SHIKAKE8; the second tap opens 511.
		s.Tap("Screen510", "OnItemButton");
		Assert.True(On(Const.Event.SHIKAKE8) && bo.gameObject.activeSelf);
		s.Tap("Screen510", "OnItemButton");
		Assert.Equal(511, ApplicationController.nowScreenNo);
		// 3, 6, 9 to 5, 10, 1, checked after each turn; a tap while turning is ignored.
		foreach (string b in Times("OnTurnButton1", 2).Concat(Times("OnTurnButton2", 4))) {
			s.Tap("Screen511", b);
			s.Wait(0.6f);
		}
		Assert.False(On(Const.Event.SHIKAKE10));
		// Two quick taps on dial 3 turn it only once, from 9 to 10, so the recorded dials are 5,
		// 10, 10.
		Taps(s, "Screen511", "OnTurnButton3", "OnTurnButton3");
		s.Wait(0.6f);
		Assert.Equal(new[] { 5, 10, 10 }, ApplicationController.shikake10Pass);
		// Three more turns take dial 3 from 10 through 11 and 12 to 1. The dial wraps after 12,
		// and the code 5, 10, 1 is met.
		foreach (string b in Times("OnTurnButton3", 3)) {
			s.Tap("Screen511", b);
			s.Wait(0.6f);
		}
		Transform light = s.room.transform.Find("hidokei/hidokei_lightM");
		// The positions are compared as strings, so they agree at the precision ToString prints
		// rather than bit for bit.
		Assert.Equal(new Vector3(0f, 0.4043f, -2.0157f).ToString(), light.localPosition.ToString());
		Assert.True(On(Const.Event.SHIKAKE10));
		Assert.Equal("UnlockSprite", Lock(s));
		s.Tap("ScreenButtonObj", "OnScreenButton");
		s.Wait(1.2f);
		s.Tap("Screen512", "OnGetItemButton");
		Assert.Equal(Const.ItemInfo.GET_ITEM, Info(Const.Item.PARTS2));
		Quaternion open = s.room.transform.Find("hidokei/hidokei_futa").localRotation;
		Assert.NotEqual(Quaternion.identity, open);
		s.Tap("PanelWall", "OnBackButton");
		Assert.Equal(500, ApplicationController.nowScreenNo);
		// After the relaunch and load, the rod, the open lid and the light all keep the state they
		// had before.
		s = Relaunch();
		s.Tap("LoadGameButton", "OnLoadGameButton");
		s.Wait(0.5f);
		Assert.True(s.room.transform.Find("hidokei/hidokei_bo").gameObject.activeSelf);
		Assert.Equal(open, s.room.transform.Find("hidokei/hidokei_futa").localRotation);
		Assert.Equal(new Vector3(0f, 0.4043f, -2.0157f).ToString(), s.room.transform.Find("hidokei/hidokei_lightM").localPosition.ToString());
	}

	[Fact]
	public void ShelfBOpensOnTheLetterCodeForTheSundialRod()
	{
		Scene s = NewGame();
		s.Tap("PanelWall", "OnLeftButton");
		s.Tap("ScreenButton520", "OnScreenButton");
		Assert.Null(Scene.Find("ScreenButton523"));
		s.Tap("ScreenButton522", "OnScreenButton");
		s.Wait(0.8f);
		s.Tap("ScreenButtonObj", "OnScreenButton");
		Assert.Equal(524, ApplicationController.nowScreenNo);
		// The letter code is ten presses down on wheel 1, twelve down on wheel 2 and three up on
		// wheel 3.
		string[] code = Times("OnDownButton1", 10).Concat(Times("OnDownButton2", 12)).Concat(Times("OnUpButton3", 3)).ToArray();
		Taps(s, "Screen524", code);
		s.Tap("Screen524", "OnOKButton");
		Assert.False(On(Const.Event.SHIKAKE7));	// not before screen 130 is seen
		Taps(s, "PanelWall", "OnBackButton", "OnBackButton", "OnRightButton");
		s.Tap("ScreenButton130", "OnScreenButton");
		Taps(s, "PanelWall", "OnBackButton", "OnBackButton", "OnLeftButton");
		s.Tap("ScreenButton520", "OnScreenButton");
		s.Tap("ScreenButton522", "OnScreenButton");
		s.Wait(0.8f);
		s.Tap("ScreenButtonObj", "OnScreenButton");
		// The wheels keep the code entered before leaving, so OK alone now sets SHIKAKE7.
		s.Tap("Screen524", "OnOKButton");
		Assert.True(On(Const.Event.SHIKAKE7));
		s.Tap("ScreenButtonObj", "OnScreenButton");
		s.Wait(0.4f);
		s.Tap("Screen523", "OnGetItemButton");
		Assert.Equal(Const.Item.HIDOKEI_BO, ApplicationController.itemTBL[0]);
	}

	[Fact]
	public void BookOpensCoinOpensTheFrameAndTheTurnedPhotoOpensTheDialLock()
	{
		Scene s = Continue(new int[0], Const.Item.COIN);
		s.Tap("PanelWall", "OnLeftButton");
		s.Tap("ScreenButton520", "OnScreenButton");
		// The book opens a zoom board, which is closed and given 0.3 s before the next tap.
		s.Tap("Screen520", "OnOpenBookButton");
		Assert.NotNull(Scene.Find("ZoomBookBoard"));
		s.Tap("ZoomBookBoard", "OnCloseButton");
		s.Wait(0.3f);
		s.Tap("ScreenButton521", "OnScreenButton");
		s.Tap("Screen521", "OnUseItemButton");
		Assert.False(On(Const.Event.SHIKAKE2));
		s.Tap("Item", "OnItemButton", 0);
		// With the coin selected, two use taps are needed. After them the frame is taken apart and
		// the photo sits in slot 1.
		Taps(s, "Screen521", "OnUseItemButton", "OnUseItemButton");
		Assert.True(On(Const.Event.SHIKAKE2));
		Assert.True(s.room.transform.Find("shashintate_bunkai").gameObject.activeSelf);
		Assert.Equal(Const.Item.SHASHIN, ApplicationController.itemTBL[1]);
		Taps(s, "PanelWall", "OnBackButton", "OnBackButton");
		s.Tap("ScreenButton540", "OnScreenButton");
		string[] code = Times("OnButton1", 5).Concat(Times("OnButton3", 7)).ToArray();
		Taps(s, "Screen541", code);
		s.Tap("Screen541", "OnOKButton");
		Assert.False(On(Const.Event.SHIKAKE5));	// not before the photo is turned over
		// Tapping slot 1 twice opens the photo on the zoom board, and its item tap turns the photo
		// over (SHIKAKE4).
		s.Tap("Item", "OnItemButton", 1);
		s.Tap("Item", "OnItemButton", 1);
		s.Tap("ZoomItemBoard", "OnItemButton");
		Assert.True(On(Const.Event.SHIKAKE4));
		s.Tap("ZoomItemBoard", "OnCloseButton");
		s.Wait(0.3f);
		s.Tap("Screen541", "OnOKButton");
		Assert.True(On(Const.Event.SHIKAKE5));
		// The photo is deleted once used, and 540 now stays on 540 instead of leading to 541.
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, Info(Const.Item.SHASHIN));
		s.Tap("PanelWall", "OnBackButton");
		Assert.Equal(500, ApplicationController.nowScreenNo);
		s.Tap("ScreenButton540", "OnScreenButton");
		Assert.Equal(540, ApplicationController.nowScreenNo);
	}

	[Fact]
	public void ShelfAOpensOnTheButtonOrderForTheFigure()
	{
		Scene s = Continue(new[] { Const.Event.SHIKAKE33 });
		s.Tap("PanelWall", "OnLeftButton");
		s.Tap("ScreenButton520", "OnScreenButton");
		s.Tap("ScreenButton526", "OnScreenButton");
		s.Wait(0.8f);
		s.Tap("ScreenButtonObj", "OnScreenButton");
		Assert.Equal(528, ApplicationController.nowScreenNo);
		string[] order = new[] { 4, 5, 10, 9, 8, 3, 2, 1, 6, 7 }.Select(b => "OnButton" + b).ToArray();
		// The same ten buttons pressed in reverse fail, so the order counts, not only which
		// buttons are pressed.
		Taps(s, "Screen528", order.Reverse().Append("OnOKButton").ToArray());
		Assert.False(On(Const.Event.SHIKAKE34));
		Taps(s, "Screen528", order.Append("OnOKButton").ToArray());
		Assert.True(On(Const.Event.SHIKAKE34));
		s.Tap("ScreenButton", "OnScreenButton");
		s.Wait(0.4f);
		s.Tap("Screen527", "OnGetItemButton");
		Assert.Equal(Const.Item.KIKORI4, ApplicationController.itemTBL[0]);
	}

	[Fact]
	public void DrawersGiveTheMatchAndOpenOnLeftRightRightRightLeft()
	{
		Scene s = Continue(new[] { Const.Event.SHIKAKE17 });
		s.Tap("PanelWall", "OnLeftButton");
		s.Tap("ScreenButton550", "OnScreenButton");
		s.Wait(1f);
		// A second take on 550 gets nothing, and slot 1 stays empty (99).
		Taps(s, "Screen550", "OnGetItemButton", "OnGetItemButton");
		Assert.True(On(Const.Event.SHIKAKE11));
		Assert.Equal(new[] { Const.Item.MATCH, 99 }, ApplicationController.itemTBL.Take(2));
		s.Tap("PanelWall", "OnBackButton");
		s.Tap("ScreenButton560", "OnScreenButton");
		Taps(s, "Screen561", "OnLeftButton", "OnRightButton", "OnRightButton", "OnLeftButton", "OnLeftButton", "OnOkButton");
		Assert.False(On(Const.Event.SHIKAKE18));
		// Left, right, right, left, left fails; the opening sequence has a third right.
		Taps(s, "Screen561", "OnLeftButton", "OnRightButton", "OnRightButton", "OnRightButton", "OnLeftButton", "OnOkButton");
		Assert.True(On(Const.Event.SHIKAKE18));
		Assert.Equal("UnlockSprite", Lock(s));
		s.Tap("ScreenButton", "OnScreenButton");
		Assert.Equal(560, ApplicationController.nowScreenNo);
	}
}

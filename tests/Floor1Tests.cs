/*
 * Checks the floor 1 puzzles around the fireplace, the locks and the snow globe. Each test taps
 * through screens from a new game or from a save built by Continue, then reads the game's static
 * state: eventInfo flags, the itemTBL slots, the current screen and objects in the room. Puzzles
 * that depend on earlier ones either get those events up front or play the earlier step inside the
 * test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Floor 1: fire 113/114, lock 120/122, pizza 140, snow globe 141 and weather,
/// 210, colours 321/322, fireplace bricks and the drawer 125.</summary>
public class Floor1Tests : GameTest
{
	/// <summary>
	/// Taps ScreenButtonN for each number in turn, so Go(s, 110, 113) moves to 110 and then into
	/// 113.
	/// </summary>
	static void Go(Scene s, params int[] screens) { foreach (int n in screens) s.Tap("ScreenButton" + n, "OnScreenButton"); }
	static bool On(int e) { return ApplicationController.eventInfo[e] == Const.EventInfo.ON; }
	/// <summary>
	/// Taps the same button the given number of times, letting 0.2 s of game time pass after each
	/// tap.
	/// </summary>
	static void Presses(Scene s, string screen, string method, int times) { for (int i = 0; i < times; i++) { s.Tap(screen, method); s.Wait(0.2f); } }

	[Fact]
	public void LitFireShowsThePizzaHintAndStaysLitAfterRelaunch()
	{
		Scene s = Continue(new int[0], Const.Item.MATCH);
		Go(s, 110, 113);
		s.Tap("Item", "OnItemButton", 0);
		s.Tap("Screen113", "OnUseItemButton");
		Assert.True(On(Const.Event.SHIKAKE12) && On(Const.Event.SHIKAKE13));
		Assert.True(s.room.transform.Find("hint_piza").gameObject.activeSelf);
		s.Tap("Screen113", "OnHintButton");
		Assert.Equal(114, ApplicationController.nowScreenNo);
		s.Tap("PanelWall", "OnBackButton");
		Assert.Equal(113, ApplicationController.nowScreenNo);
		// After the relaunch and load, exactly one fire effect is spawned, and 113 offers the hint
		// button instead of the use button.
		s = Relaunch();
		s.Tap("LoadGameButton", "OnLoadGameButton");
		s.Wait(0.5f);
		Go(s, 110, 113);
		Assert.Equal(1, s.effects.Spawned().Count(t => t.CompareTag("EFFFire")));
		Assert.True(Scene.Find("HintButtonObj") != null);
		Assert.True(Scene.Find("UseItemButtonObj") == null);
	}

	[Fact]
	public void DrumLockOpensAtZeroZeroAndTheDrawerGivesTheCoinOnce()
	{
		Scene s = NewGame();
		Go(s, 120);
		Assert.Null(Scene.Find("ScreenButton122"));
		s.Tap("Screen120", "OnOkButton");
		Assert.False(On(Const.Event.SHIKAKE1));
		// Three presses down on the first drum and four up on the second give the opening
		// combination. The OK before them, on the starting drums, leaves SHIKAKE1 off.
		Presses(s, "Screen120", "OnDownButton1", 3);
		Presses(s, "Screen120", "OnUpButton2", 4);
		s.Tap("Screen120", "OnOkButton");
		Assert.True(On(Const.Event.SHIKAKE1));
		Assert.Equal("UnlockSprite", s.ui.m_LockImageObj.GetComponent<UnityEngine.UI.Image>().sprite.name);
		Go(s, 122);
		s.Wait(1f);
		s.Tap("Screen122", "OnGetItemButton");
		Assert.Equal(Const.Item.COIN, ApplicationController.itemTBL[0]);
		s.Tap("PanelWall", "OnBackButton");
		// Back from 122 leads to 121, where the 122 button is gone, so the coin can be taken only
		// once.
		Assert.Equal(121, ApplicationController.nowScreenNo);
		Assert.Null(Scene.Find("ScreenButton122"));
		s.Tap("PanelWall", "OnBackButton");
		Assert.Equal(100, ApplicationController.nowScreenNo);
	}

	[Fact]
	public void PizzaOpensOnlyOnceTheFireIsLitThenTheGlobeRises()
	{
		Scene s = Continue(new int[0], Const.Item.MATCH);
		Go(s, 140);
		Assert.Null(Scene.Find("ScreenButton141"));
		// The pizza is set with presses of 6, 2, 7 and 4 on its four buttons. Without the fire
		// lit, OK does not set SHIKAKE14.
		Presses(s, "Screen140", "OnPizaButton1", 6);
		Presses(s, "Screen140", "OnPizaButton2", 2);
		Presses(s, "Screen140", "OnPizaButton3", 7);
		Presses(s, "Screen140", "OnPizaButton4", 4);
		s.Tap("Screen140", "OnOKButton");
		Assert.False(On(Const.Event.SHIKAKE14));
		s.Tap("PanelWall", "OnBackButton");
		Go(s, 110, 113);
		s.Tap("Item", "OnItemButton", 0);
		s.Tap("Screen113", "OnUseItemButton");
		s.Tap("PanelWall", "OnBackButton");
		s.Tap("PanelWall", "OnBackButton");
		Go(s, 140);
		// The pizza buttons are not pressed again: the earlier setting is still there when OK is
		// tapped after the fire is lit.
		s.Tap("Screen140", "OnOKButton");
		Assert.True(On(Const.Event.SHIKAKE14));
		s.Tap("PanelWall", "OnBackButton");
		Go(s, 140);
		// With SHIKAKE14 on, the 140 button lands on 141 and sets SHIKAKE38. The globe button
		// appears only after 1.5 s, once the globe stands at y 0.4.
		Assert.Equal(141, ApplicationController.nowScreenNo);
		Assert.True(On(Const.Event.SHIKAKE38));
		Assert.Null(Scene.Find("SnowglobeButtonObj"));
		s.Wait(1.5f);
		Assert.NotNull(Scene.Find("SnowglobeButtonObj"));
		Assert.Equal(new Vector3(0f, 0.4f, 0f), s.room.transform.Find("snowglobeGRP").localPosition);
	}

	[Fact]
	public void GlobeCyclesTheWeatherWithSnowmenAnd210OnlyCountsInClearWeather()
	{
		Scene s = Continue(new[] { Const.Event.SHIKAKE14, Const.Event.SHIKAKE38 });
		SnowglobeController globe = s.room.GetComponent<SnowglobeController>();
		SnowmanController snowman = Scene.Find("Snowman").GetComponent<SnowmanController>();
		Go(s, 140);
		s.Tap("Screen141", "OnSnowglobeButton");
		s.Wait(0.5f);
		// Successive globe taps give YUKI, then ARASHI, then HARE. Each result is checked 0.5 s
		// after its tap.
		Assert.Equal(Const.Snow.YUKI, ApplicationController.snow);
		Assert.True(globe.m_EffWorldSnowKita.activeSelf && !globe.m_EffWorldSnowStormKita.activeSelf);
		Assert.Equal(1, s.effects.Spawned().Count(t => t.CompareTag("EFFSnow")));
		Assert.Equal(0.1f, globe.m_Haikei1Renderer.material.GetColor("_EmissionColor").r, 3);
		s.Tap("PanelWall", "OnBackButton");
		s.Tap("PanelWall", "OnRightButton");
		Go(s, 210);
		// Visiting 210 in snow sets SHIKAKE15 but not SHIKAKE9, and the snowmen shown follow the
		// weather. The later visit in HARE, with no snow effect left, sets SHIKAKE9.
		Assert.True(On(Const.Event.SHIKAKE15));
		Assert.False(On(Const.Event.SHIKAKE9));
		Assert.False(s.panelWall.m_PanelWallCanvasParent.GetChild(0).GetComponent<Screen210>().m_KageObj.activeSelf);
		Assert.True(snowman.m_SnowmanYukiObj.All(g => g.activeSelf) && !snowman.m_SnowmanHareObj[0].activeSelf);
		s.Tap("PanelWall", "OnBackButton");
		s.Tap("PanelWall", "OnLeftButton");
		Go(s, 140);
		s.Tap("Screen141", "OnSnowglobeButton");
		s.Wait(0.5f);
		Assert.Equal(Const.Snow.ARASHI, ApplicationController.snow);
		Assert.True(globe.m_EffWorldSnowStormKita.activeSelf && !globe.m_EffWorldSnowKita.activeSelf);
		Assert.True(snowman.m_SnowmanArashiObj.All(g => g.activeSelf));
		s.Tap("Screen141", "OnSnowglobeButton");
		s.Wait(0.5f);
		Assert.Equal(Const.Snow.HARE, ApplicationController.snow);
		Assert.DoesNotContain(s.effects.Spawned(), t => t.CompareTag("EFFSnow"));
		s.Tap("PanelWall", "OnBackButton");
		Go(s, 210);
		Assert.True(On(Const.Event.SHIKAKE9));
		s.Tap("PanelWall", "OnBackButton");
		Assert.Equal(100, ApplicationController.nowScreenNo);
	}

	[Fact]
	public void ColourLockNeedsTheSnowmanThenOpensTheBoxWithTheThirdBrick()
	{
		// SHIKAKE15 is set up front. While the colour lock is closed, the 321 button goes on to
		// 322.
		Scene s = Continue(new[] { Const.Event.SHIKAKE15 });
		s.Tap("PanelWall", "OnRightButton");
		s.Tap("PanelWall", "OnRightButton");
		Go(s, 320);
		Assert.Null(Scene.Find("ScreenButton322"));
		Go(s, 321);
		Assert.Equal(322, ApplicationController.nowScreenNo);
		s.Tap("Screen322", "OnOKButton");
		Assert.False(On(Const.Event.SHIKAKE16));
		foreach (int n in new[] { 1, 1, 2, 2, 3, 3, 3, 4 }) s.Tap("Screen322", "OnButton" + n);
		s.Tap("Screen322", "OnOKButton");
		Assert.True(On(Const.Event.SHIKAKE16));
		// With SHIKAKE16 on, 321 stays on 321 and gives PARTS3 after 0.5 s.
		Go(s, 321);
		Assert.Equal(321, ApplicationController.nowScreenNo);
		s.Wait(0.5f);
		s.Tap("Screen321", "OnGetItemButton");
		Assert.Equal(Const.Item.PARTS3, ApplicationController.itemTBL[0]);
	}

	[Fact]
	public void FourBricksFromTheDrawersFillTheFireplaceAndOpenDrawer125()
	{
		Scene s = Continue(new[] { Const.Event.SHIKAKE5, Const.Event.SHIKAKE18 }, Const.Item.PARTS2, Const.Item.PARTS3);
		s.Tap("PanelWall", "OnLeftButton");
		Go(s, 540);
		s.Wait(1f);
		s.Tap("Screen540", "OnGetItemButton");
		s.Tap("PanelWall", "OnBackButton");
		Go(s, 560);
		s.Wait(1f);
		s.Tap("Screen560", "OnGetItemButton");
		// New items fill the first free slot, 99 marks an empty one, and the table has six slots.
		Assert.Equal(new[] { Const.Item.PARTS2, Const.Item.PARTS3, Const.Item.PARTS1, Const.Item.PARTS4, 99, 99 }, ApplicationController.itemTBL);
		s.Tap("PanelWall", "OnBackButton");
		s.Tap("PanelWall", "OnRightButton");
		Go(s, 110, 531);
		s.Tap("Item", "OnItemButton", 0);
		s.Tap("Screen531", "OnItemButton");
		// PARTS2 is still only selected after the tap, so 531 did not take it; the brick in slot
		// 2, PARTS1, is the one placed there.
		Assert.Equal(Const.ItemInfo.SELECT_ITEM, ApplicationController.itemInfo[Const.Item.PARTS2]);
		s.Tap("Item", "OnItemButton", 2);
		s.Tap("Screen531", "OnItemButton");
		s.Tap("PanelWall", "OnBackButton");
		Assert.Equal(110, ApplicationController.nowScreenNo);
		// Until all the bricks are in, the fireplace drawer button leaves the game on 110.
		s.Tap("Screen110", "OnDanroHikidashiButton");
		Assert.Equal(110, ApplicationController.nowScreenNo);
		// Slot 0 (PARTS2) goes to 111, slot 1 (PARTS3) to 112 and slot 3 (PARTS4) to 133. A back
		// is needed after 111 to reach the 112 button.
		foreach (var (screen, slot) in new[] { (111, 0), (112, 1), (133, 3) }) {
			if (screen == 112) s.Tap("PanelWall", "OnBackButton");
			Go(s, screen);
			s.Tap("Item", "OnItemButton", slot);
			s.Tap("Screen" + screen, "OnItemButton");
		}
		Assert.True(On(Const.Event.SHIKAKE19));
		Assert.True(Enumerable.Range(1, 4).All(i => s.room.transform.Find("item_set_danro_parts" + i).gameObject.activeSelf));
		s.Tap("PanelWall", "OnBackButton");
		// With SHIKAKE19 on, back from 133 opens drawer 125. Its rod lands in slot 0, which the
		// placed bricks have freed.
		Assert.Equal(125, ApplicationController.nowScreenNo);
		s.Wait(1f);
		s.Tap("Screen125", "OnGetItemButton");
		Assert.Equal(Const.Item.KAIHEI_BO, ApplicationController.itemTBL[0]);
		s.Tap("PanelWall", "OnBackButton");
		Assert.Equal(110, ApplicationController.nowScreenNo);
	}
}

/*
 * Exercises the item bar. PickUpMatch starts a game, turns left, opens screen 550 and takes the
 * match, and each test builds on that state. ApplicationController.itemTBL holds the slot
 * contents, with 99 in an empty slot. itemInfo holds each item's state, which moves from GET_ITEM
 * to SELECT_ITEM, ZOOM_ITEM or DELETE_ITEM as the slot is tapped or the item is used.
 */
using UnityEngine;
using Xunit;

/// <summary>Pick up, item bar, select, use, zoom.</summary>
public class ItemTests : GameTest
{
	Scene PickUpMatch()
	{
		Scene s = NewGame();
		s.Tap("PanelWall", "OnLeftButton");
		s.Tap("ScreenButton550", "OnScreenButton");
		s.Wait(1f);
		s.Tap("Screen550", "OnGetItemButton");
		return s;
	}

	[Fact]
	public void PickUpFillsTheFirstEmptySlotAndIsSaved()
	{
		Scene s = PickUpMatch();
		Assert.Equal(Const.Item.MATCH, ApplicationController.itemTBL[0]);
		Assert.Equal(Const.ItemInfo.GET_ITEM, ApplicationController.itemInfo[Const.Item.MATCH]);
		Assert.True(s.ui.m_ItemObj.GetComponent<ItemObj>().m_ItemImage[0].enabled);
		s = Relaunch();
		s.Tap("LoadGameButton", "OnLoadGameButton");
		s.Wait(0.5f);
		// After relaunch and load, the whole six-slot table comes back, with the other five slots
		// still 99.
		Assert.Equal(new[] { Const.Item.MATCH, 99, 99, 99, 99, 99 }, ApplicationController.itemTBL);
		Assert.True(s.ui.m_ItemObj.GetComponent<ItemObj>().m_ItemImage[0].enabled);
	}

	[Fact]
	public void SelectedMatchLightsTheFireAndIsUsedUp()
	{
		Scene s = PickUpMatch();
		s.Tap("PanelWall", "OnBackButton");
		s.Tap("PanelWall", "OnRightButton");
		s.Tap("ScreenButton110", "OnScreenButton");
		s.Tap("ScreenButton113", "OnScreenButton");
		// Using with nothing selected must leave SHIKAKE12 off; only the selected match switches
		// it on.
		s.Tap("Screen113", "OnUseItemButton");
		Assert.Equal(Const.EventInfo.OFF, ApplicationController.eventInfo[Const.Event.SHIKAKE12]);
		s.Tap("Item", "OnItemButton", 0);
		Assert.Equal(Const.ItemInfo.SELECT_ITEM, ApplicationController.itemInfo[Const.Item.MATCH]);
		Assert.True(s.ui.m_ItemObj.GetComponent<ItemObj>().m_FrameImageObj.activeSelf);
		s.Tap("Screen113", "OnUseItemButton");
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, ApplicationController.itemInfo[Const.Item.MATCH]);
		// Using the match frees slot 0 back to 99 and spawns exactly one effect.
		Assert.Equal(99, ApplicationController.itemTBL[0]);
		Assert.Equal(Const.EventInfo.ON, ApplicationController.eventInfo[Const.Event.SHIKAKE12]);
		Assert.Single(s.effects.Spawned());
		Assert.False(s.ui.m_ItemObj.GetComponent<ItemObj>().m_FrameImageObj.activeSelf);
	}

	[Fact]
	public void TappingTheSelectedItemZoomsAndClosingResets()
	{
		Scene s = PickUpMatch();
		// Slot 1 is empty, so tapping it opens no zoom board.
		s.Tap("Item", "OnItemButton", 1);
		Assert.Null(Scene.Find("ZoomItemBoard"));
		// The first tap on slot 0 selects the match and the second zooms it.
		s.Tap("Item", "OnItemButton", 0);
		s.Tap("Item", "OnItemButton", 0);
		Assert.Equal(Const.ItemInfo.ZOOM_ITEM, ApplicationController.itemInfo[Const.Item.MATCH]);
		Assert.NotNull(Scene.Find("ZoomItemBoard"));
		Assert.False(s.ui.m_GameButtonGroupObj.activeSelf);
		s.Tap("ZoomItemBoard", "OnCloseButton");
		s.Wait(0.3f);
		Assert.Null(Scene.Find("ZoomItemBoard"));
		Assert.Equal(Const.ItemInfo.GET_ITEM, ApplicationController.itemInfo[Const.Item.MATCH]);
		Assert.False(s.ui.m_ItemObj.GetComponent<ItemObj>().m_FrameImageObj.activeSelf);
		Assert.True(s.ui.m_GameButtonGroupObj.activeSelf);
	}
}

// The host's part: the item bar on the game UI and the zoom, memo and book boards.
using UnityEngine;
using UnityEngine.UI;

public partial class Scene
{
	partial void BuildItemBar()
	{
		ItemObj bar = Add<ItemObj>(ui.m_ItemObj);
		// Slot i sits at x = -250 + 100i, so slot 0 is at -250 and slot 3 at 50.
		for (int i = 0; i < bar.m_ItemImage.Length; i++) bar.m_ItemImage[i].transform.localPosition = new Vector3(-250 + 100 * i, 0, 0);
		bar.m_FrameImageObj.SetActive(false);

		GameObject zoom = Make("ZoomItemBoard", prefabs, typeof(RectTransform));
		zoom.tag = "ZoomItemBoard";
		ZoomItemBoard zoomBoard = zoom.AddComponent<ZoomItemBoard>();
		zoomBoard.m_ItemImageObj = Make("ItemImage", zoom.transform, typeof(Image));
		zoomBoard.m_ItemImage = zoomBoard.m_ItemImageObj.GetComponent<Image>();
		// The image fields are set before Fill, which fills only empty fields, so they are kept.
		Fill(zoomBoard);
		// Fill skips fields whose names end in "Prefab", so every prefab field on ui is set here
		// by hand.
		ui.m_ZoomItemBoardPrefab = zoom;
		ui.m_ZoomMemoBoardPrefab = Make("ZoomMemoBoard", prefabs, typeof(RectTransform), typeof(ZoomMemoBoard));
		ui.m_ZoomBookBoardPrefab = Make("ZoomBookBoard", prefabs, typeof(RectTransform), typeof(ZoomBookBoard));
	}
}

using UnityEngine;

/// <summary>
/// Shows the screen button only while the coin has not been picked up.
/// </summary>
public class Screen121 : MonoBehaviour {

	// ---- public 変数 ---- //
	public GameObject m_ScreenButtonObj;
	
	// Use this for initialization
	void Start () {
		// ボタン表示切り替え
		if (ApplicationController.itemInfo[Const.Item.COIN] == Const.ItemInfo.NO_ITEM)
		{
			m_ScreenButtonObj.SetActive(true);
		}
		else
		{
			m_ScreenButtonObj.SetActive(false);
		}
	}
}

/*
 * Hides its GameObject at start when itemInfo holds anything but NO_ITEM at index m_ItemNo,
 * checked once.
 */
using UnityEngine;
using UnityEngine.UI;
using AutoLocalization;

public class AutoDispItemImage : MonoBehaviour {

	public int	m_ItemNo;

	//===================================================
	// Use this for initialization
	//===================================================
	void Start () {
		if (ApplicationController.itemInfo [m_ItemNo] != Const.ItemInfo.NO_ITEM) {
			gameObject.SetActive (false);
		}
	}
}

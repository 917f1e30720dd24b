/*
 * Handles a back button that sends a screen number to the object tagged PanelWall. When m_UseEvent
 * is set, it chooses between two target screens by an event flag, and it can hide or show its own
 * Image and its child's.
 */
using UnityEngine;
using UnityEngine.UI;

public class BackButton : MonoBehaviour {

	public bool m_UseEvent;
	public int m_ScreenNo;
	public int m_EventNo;
	public int m_EventScreenNo;

	//===================================================
	// Use this for initialization
	//===================================================
	void Start () {
	}

	//===================================================
	// 戻るボタン処理
	//===================================================
	public void OnBackButton() {

		// With m_UseEvent set, an event still OFF goes to m_ScreenNo; any other value goes to
		// m_EventScreenNo instead.
		if (m_UseEvent) {
			if (ApplicationController.eventInfo [m_EventNo] == Const.EventInfo.OFF) {
				BackScreen();
			} else {
				// A screen number of 0, here and in BackScreen, means stay put: nothing is sent.
				if (m_EventScreenNo != 0) {
					GameObject.FindWithTag ("PanelWall").SendMessage ("OnScreenButton", m_EventScreenNo);
				}
			}
		} else {
			BackScreen();
		}
	}

	//===================================================
	// 戻る処理
	//===================================================
	void BackScreen() {
		if (m_ScreenNo != 0) {
			GameObject.FindWithTag ("PanelWall").SendMessage ("OnScreenButton", m_ScreenNo);
		}
	}

	//===================================================
	// Hide処理
	//===================================================
	void HideButton() {
		Image _buttonImage = gameObject.GetComponent<Image>();
		// Needs a child named Image that has an Image component. Hiding turns off only the two
		// components, not the GameObject.
		Image _imageImage = (gameObject.transform.Find ("Image")).GetComponent<Image>();

		_buttonImage.enabled = false;
		_imageImage.enabled = false;
	}

	//===================================================
	// UnHide処理
	//===================================================
	void UnHideButton() {
		Image _buttonImage = gameObject.GetComponent<Image>();
		Image _imageImage = (gameObject.transform.Find ("Image")).GetComponent<Image>();

		_buttonImage.enabled = true;
		_imageImage.enabled = true;
	}
}

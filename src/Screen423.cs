/*
 * Animates a lid opening. Start finds the toolbox_futa lid and its toolbox_futa_GRID pivot under
 * the room controller, hides the move buttons and plays a sound. Update turns the lid for about
 * 0.3 seconds, then shows the get-item button and the move buttons again. The lid's pose is saved
 * in Start and restored in OnDestroy, so the lid is back in place once this screen is gone.
 */
using UnityEngine;

public class Screen423 : MonoBehaviour {
	public GameObject m_GetItemButtonObj;
	GameObject m_HakoNoFutaObj;
	GameObject m_GridObj;
	float m_Timer;
	bool m_OnOpen;
	Vector3 m_PosBK;
	Quaternion m_RotationBK;
	// Use this for initialization
	void Start () {
		m_GetItemButtonObj.SetActive(false);
		
		GameObject objP = GameObject.FindWithTag("RoomController");
		m_HakoNoFutaObj = objP.transform.Find("toolbox_futa").gameObject;
		m_GridObj = objP.transform.Find("toolbox_futa_GRID").gameObject;

		GameObject panelWallObj = GameObject.FindWithTag("PanelWall");
		panelWallObj.SendMessage("UnDispMoveButton");

		GameObject audioMixerConObj = GameObject.FindWithTag("AudioMixerController");
		audioMixerConObj.SendMessage("PlayOpenIronBoxSound");

		// The pose is saved before any rotation so OnDestroy puts back the pre-opening pose.
		m_PosBK = m_HakoNoFutaObj.transform.localPosition;
		m_RotationBK = m_HakoNoFutaObj.transform.localRotation;

		m_OnOpen = true;
	}

	void OnDestroy()
	{
		m_HakoNoFutaObj.transform.localPosition = m_PosBK;
		m_HakoNoFutaObj.transform.localRotation = m_RotationBK;
	}

	// Update is called once per frame
	void Update () {
		if(m_OnOpen) {
			m_Timer += Time.deltaTime;
			// The rate is 70 × 3 = 210 degrees per second. Rotation runs on the frame that crosses
			// 0.3 s too, so the total is about 63 degrees and depends on the last frame's delta.
			m_HakoNoFutaObj.transform.RotateAround(m_GridObj.transform.localPosition, -transform.forward, 70.0f * Time.deltaTime * 3.0f);
			if(m_Timer >= 0.3f) {
				m_OnOpen = false;
				m_GetItemButtonObj.SetActive(true);

				GameObject panelWallObj = GameObject.FindWithTag("PanelWall");
				panelWallObj.SendMessage("DispMoveButton");
			}
		}
	}

	public void OnGetItemButton()
	{
		// The hammer is granted only when it is not held, so repeated taps add nothing.
		if(ApplicationController.itemInfo[Const.Item.HAMMER] == Const.ItemInfo.NO_ITEM) {
			GameObject gameConObj = GameObject.FindWithTag("GameController");
			gameConObj.SendMessage("GetItem", Const.Item.HAMMER);
		}
	}
}

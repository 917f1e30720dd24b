/*
 * Opens the hako_can lid group. Start looks up the lid and its hako_can_futa_GRID pivot under the
 * room controller, hides the move buttons, plays the iron-box sound and saves the lid's pose.
 * Update turns the lid for about 0.3 seconds and then shows the get-item button and the move
 * buttons again. OnDestroy puts the saved pose back, so leaving this screen returns the lid to its
 * earlier state.
 */
using UnityEngine;

public class Screen527 : MonoBehaviour {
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
		m_HakoNoFutaObj = objP.transform.Find("hako_can_futaGRP").gameObject;
		m_GridObj = objP.transform.Find("hako_can_futa_GRID").gameObject;

		GameObject panelWallObj = GameObject.FindWithTag("PanelWall");
		panelWallObj.SendMessage("UnDispMoveButton");

		GameObject audioMixerConObj = GameObject.FindWithTag("AudioMixerController");
		audioMixerConObj.SendMessage("PlayOpenIronBoxSound");

		// Saved before the first Update turns the lid, so the restore gives the pre-opening pose.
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
			// 70 × 3 gives 210 degrees per second. Because the rotation also runs on the frame
			// that passes 0.3 s, the lid ends slightly past about 63 degrees.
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
		// KIKORI4 is granted only when it is not held, so repeated taps add nothing.
		if(ApplicationController.itemInfo[Const.Item.KIKORI4] == Const.ItemInfo.NO_ITEM) {
			GameObject gameConObj = GameObject.FindWithTag("GameController");
			gameConObj.SendMessage("GetItem", Const.Item.KIKORI4);
		}
	}
}

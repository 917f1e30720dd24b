/*
 * Hides four item_set_danro_parts objects under RoomController for as long as the hint shows; the
 * pages change nothing.
 */
using UnityEngine;

public class Hint19 : HintBase
{
	private GameObject	m_DanroParts1Obj;
	private GameObject	m_DanroParts2Obj;
	private GameObject	m_DanroParts3Obj;
	private GameObject	m_DanroParts4Obj;

	//-----------------------------------------------------------------------------
	protected override void BackUpGameObjectState()
	{
		GameObject parentObject = GameObject.FindWithTag("RoomController");

		m_DanroParts1Obj = parentObject.transform.Find("item_set_danro_parts1").gameObject;
		m_DanroParts2Obj = parentObject.transform.Find("item_set_danro_parts2").gameObject;
		m_DanroParts3Obj = parentObject.transform.Find("item_set_danro_parts3").gameObject;
		m_DanroParts4Obj = parentObject.transform.Find("item_set_danro_parts4").gameObject;
		m_DanroParts1Obj.SetActive(false);
		m_DanroParts2Obj.SetActive(false);
		m_DanroParts3Obj.SetActive(false);
		m_DanroParts4Obj.SetActive(false);
	}
	//-----------------------------------------------------------------------------
	protected override void SetObjectState()
	{
	}
	//-----------------------------------------------------------------------------
	protected override void RestoreGameObject()
	{
		// The parts' visibility is not recorded at backup, so restoring depends on
		// RoomController's SetDanroRengaParts to set them again.
		GameObject.FindWithTag("RoomController").SendMessage("SetDanroRengaParts");
	}
}

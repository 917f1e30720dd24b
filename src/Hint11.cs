/*
 * Moves the tanaDhikidashi2GRP object under RoomController. Pages 1 and 2 hold it at the local
 * origin, and page 3 shifts it 0.35 along local Z.
 */
using UnityEngine;

public class Hint11 : HintBase
{

	private GameObject	m_HikidashiObj;
	//-----------------------------------------------------------------------------
	protected override void BackUpGameObjectState()
	{
		GameObject parentObject = GameObject.FindWithTag("RoomController");
		m_HikidashiObj = parentObject.transform.Find("tanaDhikidashi2GRP").gameObject;
	}

	protected override void SetObjectState()
	{

		switch(m_PageNo + 1)
		{
		case 1:
		case 2:
			m_HikidashiObj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
			break;
		case 3:
			m_HikidashiObj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.35f);
			break;
		}

	}
	//-----------------------------------------------------------------------------
	protected override void RestoreGameObject()
	{
		// This resets to a fixed zero position rather than a recorded one, so it matches the
		// object's real rest position only when that rest position is the origin.
		m_HikidashiObj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
	}
}

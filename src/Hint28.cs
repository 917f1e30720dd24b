/*
 * Shows a hint with the floor set to 2 and the Snowman at its screen 900 position, and shows the
 * mogura_tataki_hammer object on page 2 only. BackUpGameObjectState records the floor and the
 * hammer's own active flag and finds the nine mogura objects. When the player is on screen 931, it
 * also stops each of them with EndMoguraTataki, and RestoreGameObject restarts them with
 * StartUpDown.
 */
using UnityEngine;

public class Hint28 : HintBase
{
	private int m_FloorBK;
	private GameObject	m_HammerObj;
	private bool		m_HammerStatus;
	/// <summary>
	/// Filled in order from mogura1 to mogura9 during backup, so slot i holds mogura(i+1).
	/// </summary>
	private GameObject[]	m_MoguraObj = new GameObject[9];
	//-----------------------------------------------------------------------------
	protected override void BackUpGameObjectState()
	{
		m_FloorBK = ApplicationController.floor;
		ApplicationController.floor = 2;
		GameObject.FindWithTag("Snowman").SendMessage("SetSnowmanPos",Const.ScreenNo.SCREEN_900);

		GameObject parentObject = GameObject.FindWithTag("RoomController");
		m_HammerObj = parentObject.transform.Find("LoftUnBake/mogura_tataki_hammer").gameObject;
		// activeSelf records the object's own flag, whatever its parents do, which is the same
		// flag that SetActive sets back on restore.
		m_HammerStatus = m_HammerObj.activeSelf;
		m_MoguraObj[0] = parentObject.transform.Find("LoftUnBake/mogura1").gameObject;
		m_MoguraObj[1] = parentObject.transform.Find("LoftUnBake/mogura2").gameObject;
		m_MoguraObj[2] = parentObject.transform.Find("LoftUnBake/mogura3").gameObject;
		m_MoguraObj[3] = parentObject.transform.Find("LoftUnBake/mogura4").gameObject;
		m_MoguraObj[4] = parentObject.transform.Find("LoftUnBake/mogura5").gameObject;
		m_MoguraObj[5] = parentObject.transform.Find("LoftUnBake/mogura6").gameObject;
		m_MoguraObj[6] = parentObject.transform.Find("LoftUnBake/mogura7").gameObject;
		m_MoguraObj[7] = parentObject.transform.Find("LoftUnBake/mogura8").gameObject;
		m_MoguraObj[8] = parentObject.transform.Find("LoftUnBake/mogura9").gameObject;
		// Both stopping here and restarting in RestoreGameObject test the same screen, so each
		// stop has a matching restart as long as nowScreenNo does not change while the hint is
		// open.
		if(ApplicationController.nowScreenNo == Const.ScreenNo.SCREEN_931)
		{
			for(int i=0;i<m_MoguraObj.Length;i++)
			{
				m_MoguraObj[i].SendMessage("EndMoguraTataki");
			}
		}

	}

	protected override void SetObjectState()
	{
		switch(m_PageNo + 1)
		{
		case 1:
		// Pages 1 and 3 hide the hammer and page 2 shows it; any other page leaves it as it is.
		case 3:
			m_HammerObj.SetActive(false);
			break;
		case 2:
			m_HammerObj.SetActive(true);
			break;
		}
	}

	protected override void RestoreGameObject()
	{
		ApplicationController.floor = m_FloorBK;
		GameObject.FindWithTag("Snowman").SendMessage("SetSnowmanPos",ApplicationController.nowScreenNo);
		m_HammerObj.SetActive(m_HammerStatus);
		if(ApplicationController.nowScreenNo == Const.ScreenNo.SCREEN_931)
		{
			for(int i=0;i<m_MoguraObj.Length;i++)
			{
				m_MoguraObj[i].SendMessage("StartUpDown");
			}
		}
	}
}

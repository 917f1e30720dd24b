/*
 * Switches ApplicationController.snow to Const.Snow.HARE and redraws through
 * SnowglobeController.DispSnow while the hint is open, places the Snowman-tagged object per page,
 * and on destroy restores the saved snow value, redraws and moves the snowman back to the current
 * screen's position.
 */
using UnityEngine;

//６−９　ウサギスノー
public class Hint9 : HintBase
{
	private int m_SnowBK;

	//============================================================
	//============================================================
	protected override void BackUpGameObjectState()
	{
		m_SnowBK = ApplicationController.snow;
		ApplicationController.snow =  Const.Snow.HARE;
	
		SnowglobeController snowController = GameObject.FindWithTag("RoomController").GetComponent<SnowglobeController> ();
		snowController.DispSnow();
	}
	
	//============================================================
	//============================================================
	protected override void SetObjectState()
	{
		// Page 1 uses the SCREEN_200 position and page 2 SCREEN_210; other pages send nothing.
		switch (m_PageNo + 1) {
		case 1:
			GameObject.FindWithTag ("Snowman").SendMessage ("SetSnowmanPos", Const.ScreenNo.SCREEN_200);
			break;
		case 2:
			GameObject.FindWithTag ("Snowman").SendMessage ("SetSnowmanPos", Const.ScreenNo.SCREEN_210);
			break;
		}
	}
	
	//============================================================
	//============================================================
	protected override void RestoreGameObject()
	{
		// The saved value is written back before DispSnow so the redraw uses it.
		ApplicationController.snow = m_SnowBK;
		SnowglobeController snowController = GameObject.FindWithTag("RoomController").GetComponent<SnowglobeController> ();
		snowController.DispSnow();

		GameObject.FindWithTag ("Snowman").SendMessage ("SetSnowmanPos", ApplicationController.nowScreenNo);

	}
}

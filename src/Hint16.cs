/*
 * Sets snowy weather (YUKI) for the whole hint during backup. It then moves the Snowman to its
 * screen 200 position on page 3 and to its screen 210 position on page 4; other pages change
 * nothing. RestoreGameObject returns the saved weather, redraws it, and resets the Snowman for the
 * current screen.
 */
using UnityEngine;

public class Hint16 : HintBase
{
	private int m_SnowBK;
	//-----------------------------------------------------------------------------
	protected override void BackUpGameObjectState()
	{
		m_SnowBK = ApplicationController.snow;
		ApplicationController.snow = Const.Snow.YUKI;

		SnowglobeController snowController = GameObject.FindWithTag("RoomController").GetComponent<SnowglobeController>();
		snowController.DispSnow();
	}

	protected override void SetObjectState()
	{
		switch(m_PageNo + 1)
		{
		case 3:
			GameObject.FindWithTag("Snowman").SendMessage("SetSnowmanPos",Const.ScreenNo.SCREEN_200);
			break;
		case 4:
			GameObject.FindWithTag("Snowman").SendMessage("SetSnowmanPos",Const.ScreenNo.SCREEN_210);
			break;
		}
	}

	protected override void RestoreGameObject()
	{
		ApplicationController.snow = m_SnowBK;

		SnowglobeController snowController = GameObject.FindWithTag("RoomController").GetComponent<SnowglobeController>();
		snowController.DispSnow();

		GameObject.FindWithTag("Snowman").SendMessage("SetSnowmanPos",ApplicationController.nowScreenNo);
	}
}

/*
 * Steps through the weather by page: pages 1 and 2 are clear, page 3 is snowy, and page 4 is
 * stormy (ARASHI). Pages 5 and 6 move the Snowman to its screen 200 and screen 210 positions. Only
 * the weather is saved at backup. RestoreGameObject brings it back, redraws it, and resets the
 * Snowman for ApplicationController.nowScreenNo.
 */
using UnityEngine;

public class Hint17 : HintBase
{
	private int m_SnowBK;
	//-----------------------------------------------------------------------------
	protected override void BackUpGameObjectState()
	{
		m_SnowBK = ApplicationController.snow;
	}

	protected override void SetObjectState()
	{
		switch(m_PageNo + 1)
		{
		case 1:
		case 2:
			ApplicationController.snow = Const.Snow.HARE;
			GameObject.FindWithTag("RoomController").GetComponent<SnowglobeController>().DispSnow();
			break;
		case 3:
			ApplicationController.snow = Const.Snow.YUKI;
			GameObject.FindWithTag("RoomController").GetComponent<SnowglobeController>().DispSnow();
			break;
		case 4:
			ApplicationController.snow = Const.Snow.ARASHI;
			GameObject.FindWithTag("RoomController").GetComponent<SnowglobeController>().DispSnow();
			break;
		// The weather is not set here, so pages 5 and 6 keep whatever the last weather page left.
		case 5:
			GameObject.FindWithTag("Snowman").SendMessage("SetSnowmanPos",Const.ScreenNo.SCREEN_200);
			break;
		case 6:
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

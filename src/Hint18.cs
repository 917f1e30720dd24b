/*
 * Starts the hint in clear weather, which is set during backup. Page 4 applies clear weather
 * again, and page 5 switches to a storm and moves the Snowman to its screen 210 position.
 * RestoreGameObject returns the saved weather, redraws it, and resets the Snowman for the current
 * screen.
 */
using UnityEngine;

public class Hint18 : HintBase
{
	private int m_SnowBK;
	//-----------------------------------------------------------------------------
	protected override void BackUpGameObjectState()
	{
		m_SnowBK = ApplicationController.snow;
		ApplicationController.snow = Const.Snow.HARE;
		GameObject.FindWithTag("RoomController").GetComponent<SnowglobeController>().DispSnow();
	}

	protected override void SetObjectState()
	{
		switch(m_PageNo + 1)
		{
		case 4:
			// If page 4 is shown after page 5, this clears page 5's storm, because backup alone
			// sets HARE only once.
			ApplicationController.snow = Const.Snow.HARE;
			GameObject.FindWithTag("RoomController").GetComponent<SnowglobeController>().DispSnow();
			break;
		case 5:
			ApplicationController.snow = Const.Snow.ARASHI;
			GameObject.FindWithTag("RoomController").GetComponent<SnowglobeController>().DispSnow();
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

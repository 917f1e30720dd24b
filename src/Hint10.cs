/*
 * While its hint shows, forces clear weather (HARE) and redraws the snow, and on page 3 moves the
 * Snowman to its screen 210 position. RestoreGameObject puts the saved weather back, redraws it,
 * and returns the Snowman to the position for the current screen.
 */
using UnityEngine;

public class Hint10 : HintBase
{
	private int m_SnowBK;
	//-----------------------------------------------------------------------------
	protected override void BackUpGameObjectState()
	{
		// The weather is saved before it is overwritten, so restoring gives back the player's own
		// weather.
		m_SnowBK = ApplicationController.snow;
		ApplicationController.snow = Const.Snow.HARE;

		SnowglobeController snowController = GameObject.FindWithTag("RoomController").GetComponent<SnowglobeController>();
		snowController.DispSnow();
	}

	protected override void SetObjectState()
	{
		switch(m_PageNo + 1)
		{
		case 3:
			// The snowman stands as on screen 210, the same as the final page in Hint15 to Hint18.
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

/*
 * For the hint's duration, sets ApplicationController.floor to 2 and moves the Snowman to its
 * screen 900 position. Afterwards it restores the saved floor and the Snowman's position for the
 * current screen; the pages change nothing.
 */
using UnityEngine;

public class Hint27 : HintBase
{
	private int m_FloorBK;
	//-----------------------------------------------------------------------------
	protected override void BackUpGameObjectState()
	{
		m_FloorBK = ApplicationController.floor;
		ApplicationController.floor = 2;
		GameObject.FindWithTag("Snowman").SendMessage("SetSnowmanPos",Const.ScreenNo.SCREEN_900);
	}

	protected override void SetObjectState()
	{
	}

	protected override void RestoreGameObject()
	{
		ApplicationController.floor = m_FloorBK;
		GameObject.FindWithTag("Snowman").SendMessage("SetSnowmanPos",ApplicationController.nowScreenNo);
	}
}

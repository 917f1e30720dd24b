/*
 * Sets ApplicationController.floor to 2 and moves the Snowman-tagged object to its SCREEN_900
 * position while the hint is open, then restores the saved floor and places the snowman for the
 * current screen on destroy.
 */
using UnityEngine;

//ヒント12　雪だるまの位置
public class Hint40 : HintBase
{
	private int m_FloorBK;

	//============================================================
	//============================================================
	protected override void BackUpGameObjectState ()
	{
		m_FloorBK = ApplicationController.floor;
		// The old floor is saved first so RestoreGameObject can write it back.
		ApplicationController.floor = 2;

		GameObject.FindWithTag ("Snowman").SendMessage ("SetSnowmanPos", Const.ScreenNo.SCREEN_900);
	}
	
	//============================================================
	//============================================================
	protected override void SetObjectState ()
	{
	}
	
	//============================================================
	//============================================================
	protected override void RestoreGameObject ()
	{
		ApplicationController.floor = m_FloorBK;
		GameObject.FindWithTag ("Snowman").SendMessage ("SetSnowmanPos", ApplicationController.nowScreenNo);
	}
}

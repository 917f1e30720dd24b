/*
 * Steps the weather and the Snowman through the hint's pages. Pages 1 and 2 show clear weather,
 * page 3 shows snow, page 4 places the Snowman at its screen 200 position, and page 5 at its
 * screen 210 position. Only the weather is saved up front; RestoreGameObject returns it, redraws
 * it, and resets the Snowman for ApplicationController.nowScreenNo.
 */
using UnityEngine;

public class Hint15 : HintBase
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
			// Pages 4 and 5 leave the weather as the last page that set it, so it stays snowy only
			// when page 3 was shown before.
			GameObject.FindWithTag("Snowman").SendMessage("SetSnowmanPos",Const.ScreenNo.SCREEN_200);
			break;
		case 5:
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

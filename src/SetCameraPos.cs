/*
 * Turns a screen number into a camera setup. ScreenPos creates a new ScreenCameraInfo, two levels
 * of range tests against Const.ScreenNo bounds pick one per-block method, and that method's switch
 * writes position, rotation and FOV into the shared field before ScreenPos returns it. A number
 * that falls in no range, or matches no case in its block, comes back with whatever the
 * ScreenCameraInfo constructor set. In every entry the rotation's third component is 0 and the FOV
 * is 90 or 30.
 */
using UnityEngine;

/// <summary>
/// カメラ情報
/// </summary>
public class SetCameraPos
{
	/// <summary>
	/// Shared by ScreenPos and the per-block methods, which write into it instead of returning
	/// values. It is replaced at the start of each ScreenPos call, so nothing carries over from one
	/// call to the next.
	/// </summary>
	private ScreenCameraInfo screenCameraPos;

	/// <summary>
	/// スクリーン情報
	/// </summary>
	/// <returns>The pos.</returns>
	/// <param name="_screenNo">Screen no.</param>
	public ScreenCameraInfo ScreenPos(int _screenNo){

		// A fresh instance per call means a result returned earlier is not altered later, and an
		// unmatched number cannot pick up the previous screen's values. Trace: a number equal to
		// SCREEN_413, if it is below SCREEN_500 and above SCREEN_399, goes through DispScreen1to4
		// to DispScreen400 and comes back with position (2.397, 0.765, 3.4), rotation (-8, 0, 0)
		// and FOV 30.
		screenCameraPos = new ScreenCameraInfo ();

		//テーブル1
		if (_screenNo < Const.ScreenNo.SCREEN_500) {
			//バス
			DispScreen1to4(_screenNo);

			//テーブル2
		} else {
			// Everything equal to or above SCREEN_500 comes here, including numbers past
			// SCREEN_999, which DispScreen5to9 does not handle.
			DispScreen5to9(_screenNo);
		}

		// If no case matched, this instance's fields are still exactly as the ScreenCameraInfo
		// constructor left them.
		return screenCameraPos;
	}

	/// <summary>
	/// 1  バス
	/// 4	浴槽
	/// </summary>
	/// <param name="_screenNo">Screen no.</param>
	private void DispScreen1to4(int _screenNo){

		// The upper bounds are inclusive and checked in ascending order, so no branch needs a
		// lower bound. Every number at or below SCREEN_199, however small or negative, goes to
		// DispScreen100. The final else takes anything above SCREEN_399 that passed the caller's
		// strict test against SCREEN_500.
		if (_screenNo <= Const.ScreenNo.SCREEN_199) {
			DispScreen100 (_screenNo);
		} else if (_screenNo <= Const.ScreenNo.SCREEN_299) {
			DispScreen200 (_screenNo);
		} else if (_screenNo <= Const.ScreenNo.SCREEN_399) {
			DispScreen300 (_screenNo);
		} else {
			DispScreen400 (_screenNo);
		}
	}

	/// <summary>
	/// 5室内
	/// 6リビング
	/// 7居間
	/// 8寝室
	/// 9台所
	/// </summary>
	/// <param name="_screenNo">Screen no.</param>
	private void DispScreen5to9(int _screenNo){

		// Unlike DispScreen1to4 there is no final else, so a number above SCREEN_999 reaches no
		// handler and ScreenPos returns the unfilled instance.
		if (_screenNo <= Const.ScreenNo.SCREEN_599) {
			DispScreen500 (_screenNo);
		} else if (_screenNo <= Const.ScreenNo.SCREEN_699) {
			DispScreen600 (_screenNo);
		} else if (_screenNo <= Const.ScreenNo.SCREEN_799) {
			DispScreen700 (_screenNo);
		} else if (_screenNo <= Const.ScreenNo.SCREEN_899) {
			DispScreen800 (_screenNo);
		} else if (_screenNo <= Const.ScreenNo.SCREEN_999) {
			DispScreen900 (_screenNo);
		}

	}

	/// <summary>
	/// 1  バス
	/// </summary>
	/// <param name="_screenNo">Screen no.</param>
	private void DispScreen100(int _screenNo){

		// A number that matches no case leaves every field unwritten. SCREEN_120 and SCREEN_121
		// hold the same values (-1.50f and -1.5f are the same float) yet stay separate entries, so
		// editing one does not change the other.
		switch (_screenNo) {
		case Const.ScreenNo.SCREEN_100:
			screenCameraPos.cameraPos = new Vector3 (1.49f,1.70f,1.62f);
			screenCameraPos.cameraRotate = new Vector3 (15.7f,210.2f,0f);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_110:
			screenCameraPos.cameraPos = new Vector3 (0f,1.25f,-0.8f);
			screenCameraPos.cameraRotate = new Vector3 (4.8f,180f,0f);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_111:
			screenCameraPos.cameraPos = new Vector3 (1f,0.67f,-2.05f);
			screenCameraPos.cameraRotate = new Vector3 (4.8f,180f,0f);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_112:
			screenCameraPos.cameraPos = new Vector3 (-1f,0.67f,-2.05f);
			screenCameraPos.cameraRotate = new Vector3 (4.8f,180f,0f);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_113:
			screenCameraPos.cameraPos = new Vector3 (0f,0.67f,-2.05f);
			screenCameraPos.cameraRotate = new Vector3 (4.8f,180f,0f);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_114:
			// SCREEN_114, SCREEN_120 and SCREEN_121 are this block's only FOV 30 entries; the rest
			// use 90.
			screenCameraPos.cameraPos = new Vector3 (-0.52f,0.59f,-2.62f);
			screenCameraPos.cameraRotate = new Vector3 (0f,180f,0f);
			screenCameraPos.cameraFOV = 30f;
			break;
		case Const.ScreenNo.SCREEN_120:
			screenCameraPos.cameraPos = new Vector3 (0.844f,1.42f,-1.50f);
			screenCameraPos.cameraRotate = new Vector3 (0f,180f,0f);
			screenCameraPos.cameraFOV = 30f;
			break;
		case Const.ScreenNo.SCREEN_121:
			screenCameraPos.cameraPos = new Vector3 (0.844f,1.42f,-1.5f);
			screenCameraPos.cameraRotate = new Vector3 (0f,180f,0f);
			screenCameraPos.cameraFOV = 30f;
			break;
		case Const.ScreenNo.SCREEN_122:
			screenCameraPos.cameraPos = new Vector3 (0.845f,1.85f,-2.43f);
			screenCameraPos.cameraRotate = new Vector3 (60f,180f,0f);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_125:
			screenCameraPos.cameraPos = new Vector3 (0.67f,2.25f,-1.75f);
			screenCameraPos.cameraRotate = new Vector3 (48f,213.7f,0f);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_130:
			screenCameraPos.cameraPos = new Vector3 (-2.89f,1f,-1.17f);
			screenCameraPos.cameraRotate = new Vector3 (14.5f,164.87f,0f);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_131:
			screenCameraPos.cameraPos = new Vector3 (-2.16f,1.24f,-2.84f);
			screenCameraPos.cameraRotate = new Vector3 (25.8f,180f,0f);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_132:
			screenCameraPos.cameraPos = new Vector3 (-2.78f,1.15f,-3f);
			// Rotation values are taken as written, and the table does not keep them in one range:
			// this entry uses -90 while SCREEN_100 uses 210.2 for the same component.
			screenCameraPos.cameraRotate = new Vector3 (60.87f,-90f,0f);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_133:
			screenCameraPos.cameraPos = new Vector3 (-2f,0.55f,-3.1f);
			screenCameraPos.cameraRotate = new Vector3 (0f,90f,0f);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_140:
			screenCameraPos.cameraPos = new Vector3 (0f,1.9f,-0.57f);
			// SCREEN_140 uses 90 for the first rotation component, as do SCREEN_310, SCREEN_322
			// and SCREEN_612; no entry in the table goes above 90 there.
			screenCameraPos.cameraRotate = new Vector3 (90f,180f,0f);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_141:
			screenCameraPos.cameraPos = new Vector3 (0.13f,0.84f,0.33f);
			screenCameraPos.cameraRotate = new Vector3 (15f,194f,0f);
			screenCameraPos.cameraFOV = 90f;
			break;
		}

	}

	/// <summary>
	/// 2キッチン
	/// </summary>
	/// <param name="_screenNo">Screen no.</param>
	private void DispScreen200(int _screenNo){

		// Three entries, all with FOV 90; any other number routed here leaves the fields as
		// constructed.
		switch (_screenNo) {
		case Const.ScreenNo.SCREEN_200:
			screenCameraPos.cameraPos = new Vector3 (0.15f,1.2f,-0.3f);
			screenCameraPos.cameraRotate = new Vector3 (1.58f,-82.4f,0f);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_210:
			screenCameraPos.cameraPos = new Vector3 (-2.32f,1.86f,0f);
			screenCameraPos.cameraRotate = new Vector3 (10f,270f,0f);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_220:
			screenCameraPos.cameraPos = new Vector3 (-2.83f,0.93f,1.17f);
			screenCameraPos.cameraRotate = new Vector3 (59.8f,288.9f,0f);
			screenCameraPos.cameraFOV = 90f;
			break;
		}
	}

	/// <summary>
	/// 3屋外
	/// </summary>
	/// <param name="_screenNo">Screen no.</param>
	private void DispScreen300(int _screenNo){

		// SCREEN_320 and SCREEN_321 carry identical values. SCREEN_322 raises the camera to y 2.1
		// with rotation (90, 0, 0) and FOV 30.
		switch (_screenNo) {
		case Const.ScreenNo.SCREEN_300:
			screenCameraPos.cameraPos = new Vector3 (0.62f,1.59f,-0.38f);
			screenCameraPos.cameraRotate = new Vector3 (2.3f,333f,0f);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_310:
			screenCameraPos.cameraPos = new Vector3 (-1.94f,1.62f,2.22f);
			screenCameraPos.cameraRotate = new Vector3 (90.0f,0f,0f);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_320:
			screenCameraPos.cameraPos = new Vector3 (-0.17f,1.8f,3.46f);
			screenCameraPos.cameraRotate = new Vector3 (60f,0f,0f);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_321:
			screenCameraPos.cameraPos = new Vector3 (-0.17f,1.80f,3.46f);
			screenCameraPos.cameraRotate = new Vector3 (60f,0f,0f);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_322:
			screenCameraPos.cameraPos = new Vector3 (-0.161f,2.1f,3.74f);
			screenCameraPos.cameraRotate = new Vector3 (90f,0f,0f);
			screenCameraPos.cameraFOV = 30f;
			break;
		}
	}

	/// <summary>
	/// 4浴槽
	/// </summary>
	/// <param name="_screenNo">Screen no.</param>
	private void DispScreen400(int _screenNo){

		// This block has the most duplicated entries: SCREEN_411 and 412, SCREEN_414 and 415, and
		// SCREEN_422 and 423 each repeat one another exactly (90.0f equals 90f). Each of them must
		// still be edited on its own.
		switch (_screenNo) {
		case Const.ScreenNo.SCREEN_400:
			screenCameraPos.cameraPos = new Vector3 (0.26f,2.24f,-1.2f);
			screenCameraPos.cameraRotate = new Vector3 (3.6f,33f,0f);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_410:
			screenCameraPos.cameraPos = new Vector3 (2f,0.85f,1.75f);
			// The integer literals convert to float, so (0,0,0) gives the same vector as
			// (0f,0f,0f).
			screenCameraPos.cameraRotate = new Vector3 (0,0,0);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_411:
			screenCameraPos.cameraPos = new Vector3 (2.397f,0.90f,3f);
			screenCameraPos.cameraRotate = new Vector3 (0,0,0);
			screenCameraPos.cameraFOV = 30f;
			break;
		case Const.ScreenNo.SCREEN_412:
			screenCameraPos.cameraPos = new Vector3 (2.397f,0.90f,3f);
			screenCameraPos.cameraRotate = new Vector3 (0,0,0);
			screenCameraPos.cameraFOV = 30f;
			break;
		case Const.ScreenNo.SCREEN_413:
			screenCameraPos.cameraPos = new Vector3 (2.397f,0.765f,3.4f);
			// This is the only negative first rotation component in the whole table.
			screenCameraPos.cameraRotate = new Vector3 (-8f,0,0);
			screenCameraPos.cameraFOV = 30f;
			break;
		case Const.ScreenNo.SCREEN_414:
			screenCameraPos.cameraPos = new Vector3 (2f,1f,2.2f);
			screenCameraPos.cameraRotate = new Vector3 (0,0,0);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_415:
			screenCameraPos.cameraPos = new Vector3 (2f,1f,2.2f);
			screenCameraPos.cameraRotate = new Vector3 (0,0,0);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_420:
			screenCameraPos.cameraPos = new Vector3 (1.45f,1.2f,1.4f);
			screenCameraPos.cameraRotate = new Vector3 (14.4f,60f,0);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_421:
			screenCameraPos.cameraPos = new Vector3 (2.9f,0.96f,3.23f);
			screenCameraPos.cameraRotate = new Vector3 (57.4f,43.3f,0);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_422:
			screenCameraPos.cameraPos = new Vector3 (2.92f,1.6f,2.25f);
			screenCameraPos.cameraRotate = new Vector3 (60f,90f,0);
			screenCameraPos.cameraFOV = 90.0f;
			break;
		case Const.ScreenNo.SCREEN_423:
			screenCameraPos.cameraPos = new Vector3 (2.92f,1.6f,2.25f);
			screenCameraPos.cameraRotate = new Vector3 (60f,90f,0);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_424:
			screenCameraPos.cameraPos = new Vector3 (2.81f,1.76f,2.246f);
			screenCameraPos.cameraRotate = new Vector3 (60f,90f,0);
			screenCameraPos.cameraFOV = 30f;
			break;
		case Const.ScreenNo.SCREEN_425:
			screenCameraPos.cameraPos = new Vector3 (2.67f,0.85f,1.95f);
			screenCameraPos.cameraRotate = new Vector3 (27f,83f,0);
			screenCameraPos.cameraFOV = 90f;
			break;
		}

	}

	/// <summary>
	/// 5室内(縁側)
	/// </summary>
	/// <param name="_screenNo">Screen no.</param>
	private void DispScreen500(int _screenNo){

		// The cases under the inline 6 and 7 headings still belong to this method, because the
		// dispatch sends every number up to SCREEN_599 here, not to DispScreen600 or
		// DispScreen700. The listed cases jump from SCREEN_524 to SCREEN_526, so nothing here
		// handles a number between those two.
		switch (_screenNo) {
		case Const.ScreenNo.SCREEN_500:
			screenCameraPos.cameraPos = new Vector3 (0.63f,1.97f,0.45f);
			screenCameraPos.cameraRotate = new Vector3 (12.2f,134.5f,0);
			screenCameraPos.cameraFOV = 90f;
			break;

		//6リビングダイニング
		case Const.ScreenNo.SCREEN_510:
			screenCameraPos.cameraPos = new Vector3 (2.94f,1.86f,-0.45f);
			// This entry uses -252 where the neighbouring SCREEN_511 and SCREEN_512 use 90 for the
			// same component; the value is passed on unchanged.
			screenCameraPos.cameraRotate = new Vector3 (0,-252,0);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_511:
			screenCameraPos.cameraPos = new Vector3 (2.800f,1.80f,-0.66f);
			screenCameraPos.cameraRotate = new Vector3 (0,90f,0);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_512:
			screenCameraPos.cameraPos = new Vector3 (2.8f,1.8f,-0.66f);
			screenCameraPos.cameraRotate = new Vector3 (0,90f,0);
			screenCameraPos.cameraFOV = 90f;
			break;

		//7居間
		case Const.ScreenNo.SCREEN_520:
			screenCameraPos.cameraPos = new Vector3 (1.5f,0.7f,-2.05f);
			screenCameraPos.cameraRotate = new Vector3 (0,90f,0);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_521:
			screenCameraPos.cameraPos = new Vector3 (2.5f,0.88f,-2.288f);
			screenCameraPos.cameraRotate = new Vector3 (0,90f,0);
			screenCameraPos.cameraFOV = 30f;
			break;
		case Const.ScreenNo.SCREEN_522:
			screenCameraPos.cameraPos = new Vector3 (2.6f,0.3f,-1.65f);
			screenCameraPos.cameraRotate = new Vector3 (0,90f,0);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_523:
			screenCameraPos.cameraPos = new Vector3 (3.35f,0.86f,-1.66f);
			screenCameraPos.cameraRotate = new Vector3 (60,90f,0);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_524:
			screenCameraPos.cameraPos = new Vector3 (2.9f,0.25f,-1.644f);
			screenCameraPos.cameraRotate = new Vector3 (0,90f,0);
			screenCameraPos.cameraFOV = 30f;
			break;
		case Const.ScreenNo.SCREEN_526:
			screenCameraPos.cameraPos = new Vector3 (2.6f,0.3f,-2.45f);
			screenCameraPos.cameraRotate = new Vector3 (0,90f,0);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_527:
			screenCameraPos.cameraPos = new Vector3 (3.4f,0.8f,-2.45f);
			screenCameraPos.cameraRotate = new Vector3 (60,90f,0);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_528:
			screenCameraPos.cameraPos = new Vector3 (3.395f,0.93f,-2.461f);
			screenCameraPos.cameraRotate = new Vector3 (70.0f,90f,0);
			screenCameraPos.cameraFOV = 30f;
			break;
		case Const.ScreenNo.SCREEN_530:
			screenCameraPos.cameraPos = new Vector3 (2.2f,1f,-1.29f);
			screenCameraPos.cameraRotate = new Vector3 (16.0f,180f,0);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_531:
			screenCameraPos.cameraPos = new Vector3 (2.08f,0.6f,-2.8f);
			screenCameraPos.cameraRotate = new Vector3 (7.5f,258f,0);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_532:
			screenCameraPos.cameraPos = new Vector3 (2.420f,0.35f,-2.4f);
			screenCameraPos.cameraRotate = new Vector3 (0f,180f,0);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_540:
			// SCREEN_540, SCREEN_550 and SCREEN_560 share x, z and rotation (55, 180, 0), and step
			// y down through 1.2, 0.98 and 0.76.
			screenCameraPos.cameraPos = new Vector3 (2.420f,1.2f,-2.7f);
			screenCameraPos.cameraRotate = new Vector3 (55,180f,0);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_541:
			screenCameraPos.cameraPos = new Vector3 (2.147f,0.7f,-2.8f);
			screenCameraPos.cameraRotate = new Vector3 (0,180f,0);
			screenCameraPos.cameraFOV = 30f;
			break;
		case Const.ScreenNo.SCREEN_550:
			screenCameraPos.cameraPos = new Vector3 (2.42f,0.98f,-2.7f);
			screenCameraPos.cameraRotate = new Vector3 (55f,180f,0);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_560:
			screenCameraPos.cameraPos = new Vector3 (2.42f,0.76f,-2.7f);
			screenCameraPos.cameraRotate = new Vector3 (55f,180f,0f);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_561:
			screenCameraPos.cameraPos = new Vector3 (2.153f,0.2f,-2.8f);
			screenCameraPos.cameraRotate = new Vector3 (0,180f,0f);
			screenCameraPos.cameraFOV = 30f;
			break;
		}
		
	}

	/// <summary>
	///	6リビングダイニング
	/// </summary>
	/// <param name="_screenNo">Screen no.</param>
	private void DispScreen600(int _screenNo){

		// From this block through DispScreen900, every position has y between 4.43 and 6.7, while
		// all SCREEN_100 to SCREEN_561 entries stay at or below 2.25. SCREEN_610 and SCREEN_611
		// are identical entries.
		switch (_screenNo) {
		case Const.ScreenNo.SCREEN_600:
			screenCameraPos.cameraPos = new Vector3 (0.7f,5f,1f);
			screenCameraPos.cameraRotate = new Vector3 (12f,0f,0f);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_610:
			screenCameraPos.cameraPos = new Vector3 (-0.77f,5.15f,3.61f);
			screenCameraPos.cameraRotate = new Vector3 (60f,74.1f,0);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_611:
			screenCameraPos.cameraPos = new Vector3 (-0.77f,5.15f,3.61f);
			screenCameraPos.cameraRotate = new Vector3 (60f,74.1f,0);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_612:
			screenCameraPos.cameraPos = new Vector3 (-0.62f,5.21f,3.647f);
			screenCameraPos.cameraRotate = new Vector3 (90,74.1f,0);
			screenCameraPos.cameraFOV = 30f;
			break;
		case Const.ScreenNo.SCREEN_620:
			screenCameraPos.cameraPos = new Vector3 (0.56f,5.15f,2.2f);
			screenCameraPos.cameraRotate = new Vector3 (40,0,0);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_621:
			screenCameraPos.cameraPos = new Vector3 (0.56f,4.75f,2.05f);
			screenCameraPos.cameraRotate = new Vector3 (12,0,0);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_630:
			screenCameraPos.cameraPos = new Vector3 (1.49f,4.87f,1.87f);
			screenCameraPos.cameraRotate = new Vector3 (12,0,0);
			screenCameraPos.cameraFOV = 90f;
			break;
		}

	}

	/// <summary>
	/// 7居間・和室
	/// </summary>
	/// <param name="_screenNo">Screen no.</param>
	private void DispScreen700(int _screenNo){

		// The listed cases go from SCREEN_700 straight to SCREEN_711; any other number routed here
		// leaves the fields as constructed.
		switch (_screenNo) {
		case Const.ScreenNo.SCREEN_700:
			screenCameraPos.cameraPos = new Vector3 (0.4f,4.8f,1.2f);
			screenCameraPos.cameraRotate = new Vector3 (0,70f,0);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_711:
			screenCameraPos.cameraPos = new Vector3 (2.9f,5.15f,1.7f);
			screenCameraPos.cameraRotate = new Vector3 (58f,90f,0);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_712:
			screenCameraPos.cameraPos = new Vector3 (1.2f,6.34f,1.69f);
			screenCameraPos.cameraRotate = new Vector3 (40f,90f,0);
			screenCameraPos.cameraFOV = 30f;
			break;
		}

	}

	/// <summary>
	/// 8寝室
	/// </summary>
	/// <param name="_screenNo">Screen no.</param>
	private void DispScreen800(int _screenNo){

		// The two entries differ only in z (2 versus -1.4); both keep rotation (0, 180, 0) and FOV
		// 90.
		switch (_screenNo) {
		case Const.ScreenNo.SCREEN_800:
			screenCameraPos.cameraPos = new Vector3 (0f,4.7f,2f);
			screenCameraPos.cameraRotate = new Vector3 (0,180f,0);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_810:
			screenCameraPos.cameraPos = new Vector3 (0f,4.7f,-1.4f);
			screenCameraPos.cameraRotate = new Vector3 (0,180f,0);
			screenCameraPos.cameraFOV = 90f;
			break;
		}
		
	}

	/// <summary>
	///	9台所
	/// </summary>
	/// <param name="_screenNo">Screen no.</param>
	private void DispScreen900(int _screenNo){

		// Every second rotation component here is negative, from -53 to -92, and SCREEN_931 and
		// SCREEN_932 are the block's only FOV 30 entries.
		switch (_screenNo) {
		case Const.ScreenNo.SCREEN_900:
			screenCameraPos.cameraPos = new Vector3 (0.97f,5.2f,1f);
			screenCameraPos.cameraRotate = new Vector3 (6f,-70f,0);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_910:
			screenCameraPos.cameraPos = new Vector3 (-2.1f,5.4f,2.29f);
			screenCameraPos.cameraRotate = new Vector3 (0,-90f,0);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_920:
			screenCameraPos.cameraPos = new Vector3 (-2.8f,4.43f,3.41f);
			screenCameraPos.cameraRotate = new Vector3 (60,-53f,0);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_930:
			screenCameraPos.cameraPos = new Vector3 (-1.43f,5f,1.7f);
			screenCameraPos.cameraRotate = new Vector3 (36,-92f,0);
			screenCameraPos.cameraFOV = 90f;
			break;
		case Const.ScreenNo.SCREEN_931:
			screenCameraPos.cameraPos = new Vector3 (-1.40f,6.7f,1.72f);
			screenCameraPos.cameraRotate = new Vector3 (67,-90f,0);
			screenCameraPos.cameraFOV = 30f;
			break;
		case Const.ScreenNo.SCREEN_932:
			screenCameraPos.cameraPos = new Vector3 (-2f,5.19f,1.71f);
			screenCameraPos.cameraRotate = new Vector3 (45,-90f,0);
			screenCameraPos.cameraFOV = 30f;
			break;
		}

	}

}

/*
 * Declares plain data holders for screen navigation, camera placement and zoomed items, plus a
 * component that shows button hit areas. MoveButtonInfo, ScreenCameraInfo and ZoomItemInfo just
 * store their constructor arguments in public fields and have no behavior. DebugColorForButton
 * runs once in Awake and tints the object's Image either translucent white or fully transparent,
 * depending on ApplicationController.m_OnDispButtonArea.
 */
using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;

/////////////////////////////////////////////////////////////////////////////////
//	ボタンオブジェクト
/////////////////////////////////////////////////////////////////////////////////
public class MoveButtonInfo
{
	public int		leftNo;		// 左スワイプ時の遷移番号
	public int		rightNo;	// 右スワイプ時の遷移番号
	public int		backNo;		// バック・ボタン時の遷移番号
	public bool		onEventBack;// イベントステータス情報によるバックフラグ
	public int		eventNo;	// イベント時の遷移番号
	public int		eventBackNo;// イベント時にセットする元画面番号

	//-----------------------------------------------------------------------------
	// コンストラクタ
	/// 画面に設定されているスワイプ位置、遷移位置情報を作業領域に保管する。
	//-----------------------------------------------------------------------------
	public MoveButtonInfo(int _leftNo, int _rightNo, int _backNo, bool _onEventBack, int _eventNo,int _eventBackNo)
	{
		leftNo		= _leftNo;
		rightNo		= _rightNo;
		backNo 		= _backNo;
		onEventBack	= _onEventBack;
		eventNo		= _eventNo;
		eventBackNo = _eventBackNo;
	}
}
/////////////////////////////////////////////////////////////////////////////////
//	カメラ情報
/////////////////////////////////////////////////////////////////////////////////
public class ScreenCameraInfo
{
	public Vector3	cameraPos;	// カメラ位置
	public Vector3	cameraRotate;	// 回転
	public float	cameraFOV;	// カメラ視野角
	// コンストラクタ
	public ScreenCameraInfo(Vector3 _cameraPos, Vector3 _cameraRotate, float _cameraFOV)
	{
		cameraPos = _cameraPos;
		cameraRotate = _cameraRotate;
		cameraFOV = _cameraFOV;
	}
	/// <summary>
	/// Leaves both vectors at zero and cameraFOV at 0 until the fields are assigned.
	/// </summary>
	public ScreenCameraInfo()
	{
	}
}
/////////////////////////////////////////////////////////////////////////////////
//	ズームアイテム情報
/////////////////////////////////////////////////////////////////////////////////
public class ZoomItemInfo
{
	public int itemNo;
	public int zoomType;	// ズームアップ種類
		//-----------------------------------------------------------------------------
	// コンストラクタ
	/// ズームアイテム情報を作業領域に格納します。
	//-----------------------------------------------------------------------------
	public ZoomItemInfo(int _itemNo, int _zoomType)
	{
		itemNo = _itemNo;
		zoomType = _zoomType;
	}
}
/////////////////////////////////////////////////////////////////////////////////
//	ボタンエリア表示ON/OFF
/////////////////////////////////////////////////////////////////////////////////
public class DebugColorForButton : MonoBehaviour 
{
	void Awake()
	{
		// This is checked only in Awake, so changing the flag later does not affect objects that
		// have already woken.
		if(ApplicationController.m_OnDispButtonArea == true)
		{
			// Alpha 150 of 255 (about 59%) makes the area visible; alpha 0 hides it while the
			// Image component stays in place.
			gameObject.GetComponent<Image>().color = new Color32 (255,255,255,150);	//白色	
		}
		else
		{
			gameObject.GetComponent<Image>().color = new Color32 (255,255,255,0);	//白色		
		}
	}
}

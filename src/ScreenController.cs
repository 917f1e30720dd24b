/*
 * Applies Inspector settings when a screen starts: it places the main camera, chooses the field of
 * view from the onAspect919 flag, and passes this screen's navigation numbers to the PanelWall
 * object.
 */
using UnityEngine;

public class ScreenController : MonoBehaviour
{
	/* 
	 * Inspectorで登録する内容
	 */ 
	// 左のスクリーンの番号
	public int		m_LeftNo = 0;
	// 右のスクリーンの番号
	public int		m_RightNo = 0;
	// 戻るボタンのスクリーンの番号
	public int		m_BackNo = 0;
	// イベント戻る
	public bool		m_OnEventBack = false;
	// イベント番号
	public int		m_EventNo = 0;
	// イベント戻るボタンのスクリーンの番号
	public int		m_EventBackNo = 0;

	// カメラの座標と角度
	public Vector3	m_CameraPos;
	public Vector3	m_CameraRotate;
	// すべてのシーンのField of View
	public float	m_CameraFieldOfView = 90;
	/// <summary>
	/// Used in place of m_CameraFieldOfView when ApplicationController.onAspect919 is true.
	/// </summary>
	public float	m_Camera919FieldOfView;

	void Start()
	{
		// カメラの座標と角度を設定する
		GameObject mainCamera = Camera.main.gameObject;
		mainCamera.transform.localPosition = m_CameraPos;
		// Quaternion.Euler turns the Inspector's angles in degrees into the camera rotation.
		mainCamera.transform.localRotation = Quaternion.Euler(m_CameraRotate);
		if(ApplicationController.onAspect919 == true) {
			mainCamera.GetComponent<Camera>().fieldOfView = m_Camera919FieldOfView;
		}else {
			mainCamera.GetComponent<Camera>().fieldOfView = m_CameraFieldOfView;
		}

		// 移動ボタンを移動する
		// スクリーンを切り替わると移動ボタンが無くなってしまうので移動する
		MoveButtonInfo moveButtonInfo = new MoveButtonInfo(m_LeftNo, m_RightNo, m_BackNo, m_OnEventBack, m_EventNo, m_EventBackNo);
		// Sends the left, right, back and event-back targets to the SetMoveButton handler on the
		// object tagged PanelWall.
		GameObject.FindWithTag("PanelWall").SendMessage("SetMoveButton", moveButtonInfo);
	}
}

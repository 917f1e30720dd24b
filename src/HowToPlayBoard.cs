/*
 * Shows a five-page how-to-play board with wrap-around paging and a close button. Start fills
 * m_PageObjTable from the five page fields and sets m_PageNo to 0 without activating any page, so
 * the first page must be the one active in the scene. The left and right handlers hide the current
 * page, step with wrap-around and show the new one once a short punch tween ends, while m_OnButton
 * blocks further taps.
 */
using UnityEngine;
using DG.Tweening;

//遊び方画面
public class HowToPlayBoard : MonoBehaviour
{
	/// <summary>
	/// Its length of 5 matches the wrap limits of 4 and 0 in the button handlers.
	/// </summary>
	private GameObject[]	m_PageObjTable = new GameObject[5];
	public GameObject	m_Page1Obj;
	public GameObject	m_Page2Obj;
	public GameObject	m_Page3Obj;
	public GameObject	m_Page4Obj;
	public GameObject	m_Page5Obj;
	public GameObject	m_LeftButtonObj;
	public GameObject	m_RightButtonObj;
	public GameObject	m_LeftButtonImageObj;
	public GameObject	m_RightButtonImageObj;
	public GameObject   m_CloseImageObj;

	private int			m_PageNo;

	private bool  m_OnButton;

	//============================================================
	//============================================================
	void Start ()
	{
		//ワイドの時だけボタンサイズ変更
		if( ApplicationController.onAspect34 )
		{
			m_LeftButtonObj.transform.localPosition = new Vector3(-310, -340, 0);
			m_RightButtonObj.transform.localPosition = new Vector3(310, -340, 0);
		}

		m_PageNo = 0;
		m_PageObjTable[0] = m_Page1Obj;
		m_PageObjTable[1] = m_Page2Obj;
		m_PageObjTable[2] = m_Page3Obj;
		m_PageObjTable[3] = m_Page4Obj;
		m_PageObjTable[4] = m_Page5Obj;
	}
	
	//============================================================
	//左ボタン
	//============================================================
	public void OnLeftButton()
	{
		if (m_OnButton)
			return;		
		
		//サウンド
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		
		m_OnButton = true;
		
		m_LeftButtonImageObj.transform.DOPunchScale (new Vector3(0.5f, 0.5f, 0.5f), 0.1f, 1, 0.0f)
			.OnComplete(() => {
				m_PageObjTable[m_PageNo].SetActive( false );
				m_PageNo --;
				// Stepping left from the first page wraps to index 4, the last.
				if( m_PageNo< 0 )
				{
					m_PageNo = 4;
				}
				m_PageObjTable[m_PageNo].SetActive( true );
				m_OnButton = false;
		});
	}
	
	//============================================================
	//右ボタン
	//============================================================
	public void OnRightButton()
	{
		if (m_OnButton)
			return;		

		//サウンド
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		
		m_OnButton = true;
		
		m_RightButtonImageObj.transform.DOPunchScale (new Vector3(0.5f, 0.5f, 0.5f), 0.1f, 1, 0.0f)
			.OnComplete(() => {
				m_PageObjTable[m_PageNo].SetActive( false );			
				m_PageNo ++;
				// Stepping right from index 4 wraps back to the first page.
				if( m_PageNo > 4 )
				{
					m_PageNo = 0;
				}			
				m_PageObjTable[m_PageNo].SetActive( true );
				m_OnButton = false;
		});
	}
	
	//============================================================
	//クローズボタン
	//============================================================
	public void OnCloseButton()
	{
		if (m_OnButton)
			return;		

		//サウンド
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		
		// m_OnButton is not cleared here, since the board destroys itself when the 0.2-second
		// tween ends.
		m_OnButton = true;
		
		m_CloseImageObj.transform.DOPunchScale (new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0.0f)
			.OnComplete(() => {
				Destroy( gameObject );
		});
	}
}

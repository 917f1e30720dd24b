/*
 * Runs a left/right button lock on the drawer tanaDhikidashi3GRP. Each press plays a sound, nudges
 * the pressed 3D button in and out with a coroutine, and pushes a code into m_AngoTBL, which keeps
 * only the last five presses. OK compares those five presses with the fixed order left, right,
 * right, right, left. A miss, or a check before event SHIKAKE17 is ON, plays the lock sound and
 * empties the table. Success saves SHIKAKE18 as ON and swaps the OK button for the screen button,
 * and every handler then returns straight away.
 */
using UnityEngine;
using System.Collections;


public class Screen561 : MonoBehaviour {
	//----------------------------------
	//	Const define
	//----------------------------------
	const int	CONST_LEFT						= 1;
	const int	CONST_RIGHT						= 2;

	//----------------------------------
	//	Public
	//----------------------------------
	public GameObject m_OKButton;
	public GameObject m_ScreenButton;

	//----------------------------------
	//	Private
	//----------------------------------
	int[]		m_AngoTBL			= new int[5];

	GameObject	m_LeftButtonObj;
	GameObject	m_RightButtonObj;
	
	void Start () {
		//---- UI ----//
		GameObject.FindWithTag( "UIController" ).SendMessage( "DispLockImage", true );

		// Both buttons are set here unconditionally, even when SHIKAKE18 is already ON and OK does
		// nothing.
		m_OKButton.SetActive( true );
		m_ScreenButton.SetActive( false );

		//---- Button # ----//
		GameObject	roomController		= GameObject.FindWithTag( "RoomController" );
		m_LeftButtonObj					= roomController.transform.Find( "tanaDhikidashi3GRP/hikidashi_ButtonL" ).gameObject;
		m_RightButtonObj				= roomController.transform.Find( "tanaDhikidashi3GRP/hikidashi_ButtonR" ).gameObject;

		//---- Angou TBL Clear ----//
		ClearAngo();
	}

	void ClearAngo() {
		for( int i = 0; i < m_AngoTBL.Length; i++ ) {
			m_AngoTBL[i]				= 0;
		}
	}

	public void OnOkButton() {
		//---- Check lock Flag ----//
		if( ApplicationController.eventInfo[Const.Event.SHIKAKE18] == Const.EventInfo.ON ) {
			return;
		}
		CheckAngo();
	}

	void CheckAngo() {
		//---- Error ----//
		if( ApplicationController.eventInfo[Const.Event.SHIKAKE17] == Const.EventInfo.OFF ) {
			GameObject.FindWithTag( "AudioMixerController" ).SendMessage( "PlayLockKeySound" );
			ClearAngo();
			return;
		}

		//--- Confirm Angou ----//
		if( 	(m_AngoTBL[0] == CONST_LEFT)
			&&	(m_AngoTBL[1] == CONST_RIGHT)
			&&	(m_AngoTBL[2] == CONST_RIGHT)
			&&	(m_AngoTBL[3] == CONST_RIGHT)
			&&	(m_AngoTBL[4] == CONST_LEFT)
		) {

			//---- UI ----//
			GameObject.FindWithTag( "UIController" ).SendMessage( "UnlockLockImage" );

			//---- Button OFF ----//
			m_OKButton.SetActive( false );
			m_ScreenButton.SetActive( true );

			//---- Flag ON ----//
			ApplicationController.eventInfo[Const.Event.SHIKAKE18]			= Const.EventInfo.ON;
			GameObject.FindWithTag( "GameController" ).SendMessage( "SaveEventInfo" );

		}
		else {
			GameObject.FindWithTag( "AudioMixerController" ).SendMessage( "PlayLockKeySound" );
			ClearAngo();
		}
	}


	//----------------------------------
	//	Button
	//----------------------------------
	public void OnLeftButton() {
		//---- Check lock Flag ----//
		if( ApplicationController.eventInfo[Const.Event.SHIKAKE18] == Const.EventInfo.ON ) {
			return;
		}

		//---- Play Shikake Button Sound ----//
		PlayShikakeButtonSound();
		
		//---- Button Pressed ANime ----//
		StartCoroutine( "CoLeftButtonDown" );

		SetAngo( CONST_LEFT );
	}

	void PlayShikakeButtonSound() {
		GameObject.FindWithTag( "AudioMixerController" ).SendMessage( "PlayButtonTapSound" );
	}

	IEnumerator CoLeftButtonDown() {
		Vector3		pos					= m_LeftButtonObj.transform.localPosition;
		Vector3		posBak				= pos;
		// Pushes the button 0.025 units along local z for 0.05 s, then restores the position
		// captured before the push.
		pos.z							-= 0.025f;
		
		m_LeftButtonObj.transform.localPosition			= pos;
		
		//---- WAIT ----//
		yield return new WaitForSeconds( 0.05f );
		
		m_LeftButtonObj.transform.localPosition			= posBak;
	}

	void SetAngo( int _buttonNo ) {
		//---- Shift Angou ----//
		for( int i = 0; i < m_AngoTBL.Length - 1; i++ ) {
			m_AngoTBL[i]				= m_AngoTBL[i + 1];
		}
		//---- Set Angou ----//
		m_AngoTBL[m_AngoTBL.Length - 1]			= _buttonNo;
	}

	public void OnRightButton() {
		//---- Check lock Flag ----//
		if( ApplicationController.eventInfo[Const.Event.SHIKAKE18] == Const.EventInfo.ON ) {
			return;
		}

		//---- Play Shikake Button Sound ----//
		PlayShikakeButtonSound();
		
		//---- Button Pressed ANime ----//
		StartCoroutine( "CoRightButtonDown" );
		
		SetAngo( CONST_RIGHT );
	}

	IEnumerator CoRightButtonDown() {
		Vector3		pos					= m_RightButtonObj.transform.localPosition;
		Vector3		posBak				= pos;
		pos.z							-= 0.025f;
		
		m_RightButtonObj.transform.localPosition			= pos;
		
		//---- WAIT ----//
		yield return new WaitForSeconds( 0.05f );
		
		m_RightButtonObj.transform.localPosition			= posBak;
	}
}

/*
 * Runs a four-dial number lock stored in the shared ApplicationController.shikakeSuji4Pass array.
 * Each dial button steps its digit from 0 to 9 and back to 0 and redraws its label. OK compares
 * all four digits with the answer that Start splits from m_SeikaiAngo. A match unlocks the lock
 * image, hides OK, shows m_ScreenButton and saves m_UnlockEventNo as ON, and from then on both
 * handlers return at once. A miss only plays the lock sound and keeps the digits.
 */
using UnityEngine;
using UnityEngine.UI;


public class Screen612 : MonoBehaviour {
	//----------------------------------
	//	Public
	//----------------------------------
	public int m_SeikaiAngo;
	public int m_UnlockEventNo;
	public GameObject	m_OKButton;
	public GameObject	m_ScreenButton;
	public Text[] m_ButtonText			= new Text[4];

	//----------------------------------
	//	Private
	//----------------------------------
	int[]		m_SeikaiAngoNo			= new int[4];


	void Start () {
		//---- UI ----//
		GameObject.FindWithTag( "UIController" ).SendMessage( "DispLockImage", true );

		m_OKButton.SetActive( true );
		m_ScreenButton.SetActive( false );

		//---- Set ButtonText ----//
		for( int i = 0; i < ApplicationController.shikakeSuji4Pass.Length; i++ ) {
			// The labels start from the stored digits, so turned dials keep their values when the
			// screen opens again.
			m_ButtonText[i].text			= ApplicationController.shikakeSuji4Pass[i].ToString();
		}

		//---- Seikai Angou ----//
		string	seikai				= m_SeikaiAngo.ToString();
		for( int i = 0; i < m_SeikaiAngoNo.Length; i++ ) {
			// Splits the answer into digits, e.g. 3081 becomes [3, 0, 8, 1]. It needs at least
			// four digits: a value under 1000 makes Substring(3, 1) throw, so no answer can start
			// with 0.
			m_SeikaiAngoNo[i]				= int.Parse( seikai.Substring( i, 1 ) );
		}

	}

	//----------------------------------
	//	Button
	//----------------------------------
	public void OnButton1() {
		ButtonProc( 0 );
	}
	
	void ButtonProc( int _buttonNo ) {
		//---- Unlock ----//
		if( ApplicationController.eventInfo[m_UnlockEventNo] == Const.EventInfo.ON ) {
			return;
		}
		
		//---- Play Shikake Button Sound ----//
		PlayShikakeButtonSound();
		
		//---- Count Up ----//
		ApplicationController.shikakeSuji4Pass[_buttonNo] = CountUpButtonNo( ApplicationController.shikakeSuji4Pass[_buttonNo] );
		// The label is refreshed from the stored value, so the dial and the array stay in step.
		m_ButtonText[_buttonNo].text					 = ApplicationController.shikakeSuji4Pass[_buttonNo].ToString();
		
	}
	
	void PlayShikakeButtonSound() {
		GameObject.FindWithTag( "AudioMixerController" ).SendMessage( "PlayButtonTapSound" );
	}
	
	
	int CountUpButtonNo( int _buttonNo ) {
		_buttonNo++;
		// 9 steps to 10 and wraps to 0.
		if( _buttonNo > 9 ) {
			_buttonNo				= 0;
		}
		return _buttonNo;
	}
	
	void CheckNo() {
		//---- Seigou Confirm ----//
		if( 	(ApplicationController.shikakeSuji4Pass[0] == m_SeikaiAngoNo[0])
			&&	(ApplicationController.shikakeSuji4Pass[1] == m_SeikaiAngoNo[1])
			&&	(ApplicationController.shikakeSuji4Pass[2] == m_SeikaiAngoNo[2])
			&&	(ApplicationController.shikakeSuji4Pass[3] == m_SeikaiAngoNo[3])
			) {
			//---- UI ----//
			GameObject.FindWithTag( "UIController" ).SendMessage( "UnlockLockImage" );
			
			//---- Screen Button ON ----//
			m_OKButton.SetActive( false );
			m_ScreenButton.SetActive( true );
			
			//---- Save Unlock Flag ----//
			ApplicationController.eventInfo[m_UnlockEventNo]			= Const.EventInfo.ON;
			GameObject.FindWithTag( "GameController" ).SendMessage( "SaveEventInfo" );
			
		}
		else {
			GameObject.FindWithTag( "AudioMixerController" ).SendMessage( "PlayLockKeySound" );
		}
	}
	
	public void OnButton2() {
		ButtonProc( 1 );
	}
	
	public void OnButton3() {
		ButtonProc( 2 );
	}

	public void OnButton4() {
		ButtonProc( 3 );
	}

	public void OnOKButton() {
		//---- Unlock ----//
		if( ApplicationController.eventInfo[m_UnlockEventNo] == Const.EventInfo.ON ) {
			return;
		}
		CheckNo();
	}

}

/*
 * Runs a three-dial number lock. Each dial button steps one digit of the shared
 * ApplicationController.shikakeSuji3Pass array from 0 to 9 and back to 0. The OK button compares
 * the three digits with the answer that Start splits from m_SeikaiAngo. A correct guess counts
 * only once event SHIKAKE4 is ON. It then unlocks the lock image, hides OK, removes the SHASHIN
 * item and saves m_UnlockEventNo as ON, after which the dial and OK handlers return at once.
 */
using UnityEngine;
using UnityEngine.UI;


public class Screen541 : MonoBehaviour {
	//----------------------------------
	//	Public
	//----------------------------------
	public int m_SeikaiAngo;
	public int m_UnlockEventNo;
	public GameObject	m_OKButton;
	public Text[] m_ButtonText			= new Text[3];

	//----------------------------------
	//	Private
	//----------------------------------
	int[]		m_SeikaiAngoNo			= new int[3];

	
	void Start () {
		//---- UI ----//
		GameObject.FindWithTag( "UIController" ).SendMessage( "DispLockImage", true );

		//---- Set ButtonText ----//
		for( int i = 0; i < ApplicationController.shikakeSuji3Pass.Length; i++ ) {
			// The labels start from the stored digits, so turned dials keep their values whenever
			// this screen starts again. m_ButtonText needs at least as many entries as the array.
			m_ButtonText[i].text			= ApplicationController.shikakeSuji3Pass[i].ToString();
		}

		//---- Seikai Angou ----//
		string	seikai				= m_SeikaiAngo.ToString();
		for( int i = 0; i < m_SeikaiAngoNo.Length; i++ ) {
			// Splits the answer into single digits, e.g. 472 becomes [4, 7, 2]. The value needs at
			// least three digits: 47 gives "47", and Substring(2, 1) throws. Digits past the third
			// are ignored.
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
		ApplicationController.shikakeSuji3Pass[_buttonNo] = CountUpButtonNo( ApplicationController.shikakeSuji3Pass[_buttonNo] );
		m_ButtonText[_buttonNo].text						= ApplicationController.shikakeSuji3Pass[_buttonNo].ToString();

	}

	void PlayShikakeButtonSound() {
		GameObject.FindWithTag( "AudioMixerController" ).SendMessage( "PlayButtonTapSound" );
	}


	int CountUpButtonNo( int _buttonNo ) {
		_buttonNo++;
		// Wraps after 9, so a dial showing 9 goes to 0 on the next tap.
		if( _buttonNo > 9 ) {
			_buttonNo				= 0;
		}
		return _buttonNo;
	}

	void CheckNo() {
		//---- Error ----//
		if( ApplicationController.eventInfo[Const.Event.SHIKAKE4] == Const.EventInfo.OFF ) {
			GameObject.FindWithTag( "AudioMixerController" ).SendMessage( "PlayLockKeySound" );
			return;
		}

		//---- Seigou Confirm ----//
		if( 	(ApplicationController.shikakeSuji3Pass[0] == m_SeikaiAngoNo[0])
			&&	(ApplicationController.shikakeSuji3Pass[1] == m_SeikaiAngoNo[1])
			&&	(ApplicationController.shikakeSuji3Pass[2] == m_SeikaiAngoNo[2])
		) {
			//---- UI ----//
			GameObject.FindWithTag( "UIController" ).SendMessage( "UnlockLockImage" );

			//---- OK Button OFF ----//
			m_OKButton.SetActive( false );

			//---- Delete Shasin ----//
			GameObject.FindWithTag( "GameController" ).SendMessage( "DeleteItem", Const.Item.SHASHIN );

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

	public void OnOKButton() {
		//---- Unlock ----//
		if( ApplicationController.eventInfo[m_UnlockEventNo] == Const.EventInfo.ON ) {
			return;
		}
		CheckNo();
	}

}

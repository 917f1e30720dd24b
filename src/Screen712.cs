/*
 * Runs a four-slot figure puzzle whose layout lives in ApplicationController.shikake35Pass; 0 is
 * an empty slot and 1–4 are the four KIKORI colours. A slot button places the selected KIKORI item
 * in an empty slot or lifts a figure out of a filled one into m_UpPos. While a figure is lifted,
 * tapping a slot drops it there, swapping with any figure already in place. Every change is
 * redrawn through SetKikori, and placing or dropping also saves the layout to PlayerPrefs. OK
 * accepts KIKORI_PINK, KIKORI_MIDORI, KIKORI_MIZU and KIKORI_ORANGE in slots 0–3.
 */
using UnityEngine;



public class Screen712 : MonoBehaviour {
	//----------------------------------
	//	Const define
	//----------------------------------
	const int KIKORI_NASHI					= 0;
	const int KIKORI_PINK					= 1;
	const int KIKORI_MIDORI					= 2;
	const int KIKORI_MIZU					= 3;
	const int KIKORI_ORANGE					= 4;

	const int CONST_EVENT_NO				= 35;



	//----------------------------------
	//	Public
	//----------------------------------
	public GameObject m_OKButton;
	public GameObject m_ScreenButton;


	//----------------------------------
	//	Private
	//----------------------------------
	int[]		m_UpPos					= new int[4];



	void Start () {
		//---- UI ----//
		GameObject.FindWithTag( "UIController" ).SendMessage( "DispLockImage", true );
		m_OKButton.SetActive( true );
		m_ScreenButton.SetActive( false );

	}

	void OnDestroy() {
		//---- Up Position Check ----//
		if( CheckUpPos() == true ) {
			//---- Resama ----//
			int		sPos		= 0;
			for( int i = 0; i < m_UpPos.Length; i++ ) {
				if( m_UpPos[i] != KIKORI_NASHI ) {
					sPos			= i;
					break;
				}
			}
			ApplicationController.shikake35Pass[sPos]		= m_UpPos[sPos];
			m_UpPos[sPos]				= KIKORI_NASHI;
			SetKikori();
		}
	}

	public void OnOKButton() {

		//---- lockflag ----//
		if( ApplicationController.eventInfo[CONST_EVENT_NO] == Const.EventInfo.ON ) {
			return;
		}

		// While a figure is lifted, OK does nothing, not even the lock sound.
		if( CheckUpPos() == true ) {
			//---- Checked Angou! ----//
			return;
		}

		//---- Confirm Angou ----//
		if( 	(ApplicationController.shikake35Pass[0] == KIKORI_PINK)
			&&	(ApplicationController.shikake35Pass[1] == KIKORI_MIDORI)
			&&	(ApplicationController.shikake35Pass[2] == KIKORI_MIZU)
			&&	(ApplicationController.shikake35Pass[3] == KIKORI_ORANGE)
			) {

			//---- UI ----//
			GameObject.FindWithTag( "UIController" ).SendMessage( "UnlockLockImage" );
			
			//---- Button OFF ----//
			m_OKButton.SetActive( false );
			m_ScreenButton.SetActive( true );
			
			//---- Flag ON ----//
			ApplicationController.eventInfo[CONST_EVENT_NO]					= Const.EventInfo.ON;
			GameObject.FindWithTag( "GameController" ).SendMessage( "SaveEventInfo" );
			
		}
		else {
			GameObject.FindWithTag( "AudioMixerController" ).SendMessage( "PlayLockKeySound" );
		}
	}

	bool CheckUpPos() {
		if( 	(m_UpPos[0] == KIKORI_NASHI)
			&&	(m_UpPos[1] == KIKORI_NASHI)
			&&	(m_UpPos[2] == KIKORI_NASHI)
			&&	(m_UpPos[3] == KIKORI_NASHI) ) {
			return false;
		}
		return true;
	}

	//----------------------------------
	//	Button
	//----------------------------------
	public void OnButton1() {
		ButtonProc( 0 );
	}
	
	void ButtonProc( int _buttonNo ) {
		//---- unlockflag ----//
		if( ApplicationController.eventInfo[CONST_EVENT_NO] == Const.EventInfo.ON ) {
			return;
		}

		//---- Set Pos ----//
		if( CheckUpPos() == false ) {
			// With nothing lifted, an empty slot takes the selected item and a filled slot is
			// lifted. The lift only redraws; the layout is saved once the figure is put down.
			if( ApplicationController.shikake35Pass[_buttonNo] == KIKORI_NASHI ) {
				//---- Set Item ----//
				SetItemKikori( _buttonNo );
			}
			else {
				m_UpPos[_buttonNo]			= ApplicationController.shikake35Pass[_buttonNo];
				ApplicationController.shikake35Pass[_buttonNo]	= KIKORI_NASHI;
				SetKikori();
			}
		}
		else {
			//---- Get Up Position ----//
			int		sPos		= 0;
			// Finds the lifted figure; with one lifted, this is its home slot.
			for( int i = 0; i < m_UpPos.Length; i++ ) {
				if( m_UpPos[i] != KIKORI_NASHI ) {
					sPos			= i;
					break;
				}
			}

			// E.g. layout [1,0,3,2] with figure 3 lifted from slot 2 is [1,0,0,2], with m_UpPos at
			// [0,0,3,0]. Tapping slot 1 then gives [1,3,0,2], tapping slot 0 swaps to [3,0,1,2],
			// and tapping slot 2 puts the figure back.
			if( ApplicationController.shikake35Pass[_buttonNo] == KIKORI_NASHI ) {
				ApplicationController.shikake35Pass[_buttonNo]	= m_UpPos[sPos];
				m_UpPos[sPos]				= KIKORI_NASHI;
			}
			else {
				int		swap			= ApplicationController.shikake35Pass[_buttonNo];
				ApplicationController.shikake35Pass[_buttonNo]	= m_UpPos[sPos];
				// sPos is the slot the lifted figure came from; it was emptied on lift, so it is
				// free to take the swapped figure.
				ApplicationController.shikake35Pass[sPos]		= swap;
				m_UpPos[sPos]			= KIKORI_NASHI;
			}
			SaveShikake35Pass();
			SetKikori();
		}
	}

	void SetKikori() {
		//---- Play SE ----//
		GameObject.FindWithTag( "AudioMixerController" ).SendMessage( "PlayButtonTapSound" );

		//---- Kikori ----//
		KikoriController	kikoriController			= GameObject.FindWithTag( "RoomController" ).GetComponent<KikoriController>();
		kikoriController.SetKikori( m_UpPos, ApplicationController.shikake35Pass );
	}

	void SetItemKikori( int _buttonNo ) {
		bool	setFlag			= false;

		// Checks KIKORI1 to KIKORI4 in that order and uses only the first selected one. With none
		// selected, nothing changes and no sound plays.
		if( ApplicationController.itemInfo[Const.Item.KIKORI1] == Const.ItemInfo.SELECT_ITEM ) {
			GameObject.FindWithTag( "GameController" ).SendMessage( "DeleteItem", Const.Item.KIKORI1 );
			ApplicationController.shikake35Pass[_buttonNo]				= KIKORI_PINK;
			setFlag						= true;
		}
		else if( ApplicationController.itemInfo[Const.Item.KIKORI2] == Const.ItemInfo.SELECT_ITEM ) {
			GameObject.FindWithTag( "GameController" ).SendMessage( "DeleteItem", Const.Item.KIKORI2 );
			ApplicationController.shikake35Pass[_buttonNo]				= KIKORI_MIDORI;
			setFlag						= true;
		}
		else if( ApplicationController.itemInfo[Const.Item.KIKORI3] == Const.ItemInfo.SELECT_ITEM ) {
			GameObject.FindWithTag( "GameController" ).SendMessage( "DeleteItem", Const.Item.KIKORI3 );
			ApplicationController.shikake35Pass[_buttonNo]				= KIKORI_MIZU;
			setFlag						= true;
		}
		else if( ApplicationController.itemInfo[Const.Item.KIKORI4] == Const.ItemInfo.SELECT_ITEM ) {
			GameObject.FindWithTag( "GameController" ).SendMessage( "DeleteItem", Const.Item.KIKORI4 );
			ApplicationController.shikake35Pass[_buttonNo]				= KIKORI_ORANGE;
			setFlag						= true;
		}
	
		if( setFlag == true ) {
			SaveShikake35Pass();
			SetKikori();
		}

	}

	void SaveShikake35Pass() {
		//---- Save ----//
		string		strSave			= ApplicationController.shikake35Pass[0].ToString();
		for( int i = 1; i < ApplicationController.shikake35Pass.Length; i++ ) {
			// One character per slot, since each value is 0–4; e.g. [1,2,3,4] is saved as "1234".
			strSave						+= ApplicationController.shikake35Pass[i].ToString();
		}
		PlayerPrefs.SetString( Const.PlayerPrefsKey.SHIKAKE35, strSave );
		PlayerPrefs.Save();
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


}

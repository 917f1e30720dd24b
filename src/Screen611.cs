/*
 * Opens a box lid by rotating it in Update for about 0.3 s, then shows the get-item button and the
 * movement buttons. Start saves the lid's local position and rotation before it moves, and
 * OnDestroy puts them back, so the box is closed again after leaving the screen. The item handed
 * out is CHAMPAGNE_AKERUMONO.
 */
using UnityEngine;

public class Screen611 : MonoBehaviour {
	//----------------------------------
	//	Public
	//----------------------------------
	public GameObject m_GetItemButtonObj;


	//----------------------------------
	//	Private
	//----------------------------------
	GameObject		m_HakoNoFutaObj;
	GameObject		m_GridObj;
	float			m_Timer;
	bool			m_OnOpen;

	Vector3			m_PosBK;
	Quaternion		m_RotationBK;


	void Start () {
		//---- Get Item Button OFF ----//
		m_GetItemButtonObj.SetActive( false );

		//---- HakoNoFutaObj ----//
		GameObject	roomController		= GameObject.FindWithTag( "RoomController" );
		m_HakoNoFutaObj					= roomController.transform.Find( "LoftUnBake/loft_hako_futa" ).gameObject;
		m_GridObj						= roomController.transform.Find( "LoftUnBake/loft_hako_futa_GRID" ).gameObject;

		//---- Main Button OFF ----//
		GameObject.FindWithTag( "PanelWall" ).SendMessage( "UnDispMoveButton" );

		//---- Play Sound : Open Box ----//
		GameObject.FindWithTag( "AudioMixerController" ).SendMessage( "PlayOpenBoxSound" );

		m_PosBK							= m_HakoNoFutaObj.transform.localPosition;
		m_RotationBK					= m_HakoNoFutaObj.transform.localRotation;

		m_OnOpen						= true;
	}

	
	void OnDestroy() {
		//---- Close Box ----//
		m_HakoNoFutaObj.transform.localPosition			= m_PosBK;
		m_HakoNoFutaObj.transform.localRotation			= m_RotationBK;
	}

	void Update() {
		if( m_OnOpen == true ) {
			m_Timer			+= Time.deltaTime;

			// Turns at 210 degrees per second (70 × 3) about axis (0.28, 0, -1) through the grid
			// object's local position. 0.3 s gives roughly 63 degrees, plus up to one frame more,
			// because the timer is checked after rotating.
			m_HakoNoFutaObj.transform.RotateAround( m_GridObj.transform.localPosition, new Vector3( 0.28f, 0.0f, -1.0f ), ( 70.0f * Time.deltaTime ) * 3.0f );

			if( m_Timer >= 0.3f ) {
				// Cleared so the lid stops and the buttons are shown only once.
				m_OnOpen				= false;
				m_GetItemButtonObj.SetActive( true );
				//---- Main Button ON ----//
				GameObject.FindWithTag( "PanelWall" ).SendMessage( "DispMoveButton" );

			}
		}
	}

	//----------------------------------
	//	Button
	//----------------------------------
	public void OnGetItemButton() {
		if( ApplicationController.itemInfo[Const.Item.CHAMPAGNE_AKERUMONO] == Const.ItemInfo.NO_ITEM ) {
			//---- Get Item Effect ----//
			GameObject.FindWithTag( "GameController" ).SendMessage( "GetItem", Const.Item.CHAMPAGNE_AKERUMONO );
		}
	}



}

/*
 * Slides a drawer open when the screen starts and hands out PARTS1 from it. The get-item button
 * and the panel's movement buttons stay hidden until the DOTween move completes, so the player can
 * neither take the item nor leave mid-slide. OnDestroy puts the drawer back at the local origin,
 * which this code treats as the closed position.
 */
using UnityEngine;
using DG.Tweening;


public class Screen540 : MonoBehaviour {
	//----------------------------------
	//	Public
	//----------------------------------
	public GameObject m_GetItemButtonObj;

	//----------------------------------
	//	Private
	//----------------------------------
	GameObject	m_RoomUnBake;
	GameObject	m_HikidashiObj;
	
	void Start () {
		//---- Get Item Button OFF ----//
		m_GetItemButtonObj.SetActive( false );

		//---- Load Hikidashi ----//
		m_RoomUnBake			= GameObject.FindWithTag( "RoomController" );
		m_HikidashiObj			= m_RoomUnBake.transform.Find( "tanaDhikidashi1GRP" ).gameObject;

		//---- Main Button OFF ----//
		GameObject.FindWithTag( "PanelWall" ).SendMessage( "UnDispMoveButton" );

		//---- Play Sound : Open Hikidashi ----//
		GameObject.FindWithTag( "AudioMixerController" ).SendMessage( "PlayOpenHikidashiSound" );

		//---- Open Hikidashi Animation ----//
		Sequence	seq				= DOTween.Sequence();
		// Moves to local z 0.35 over 0.75 s; OnComplete runs once, after the whole move has
		// finished.
		seq.Append( m_HikidashiObj.transform.DOLocalMove( new Vector3( 0.0f, 0.0f, 0.35f ), 0.75f ).OnComplete( (() => {
			//---- Get Item Button ON ----//
			m_GetItemButtonObj.SetActive( true );

			//---- Main Button ON ----//
			GameObject.FindWithTag( "PanelWall" ).SendMessage( "DispMoveButton" );
		} )));


	}

	
	void OnDestroy() {
		//---- Close Hikidashi ----//
		m_HikidashiObj.transform.localPosition				= new Vector3( 0.0f, 0.0f, 0.0f );
	}

	//----------------------------------
	//	Button
	//----------------------------------
	public void OnGetItemButton() {
		// GetItem is sent only while PARTS1 is still NO_ITEM, so taps after the item is taken do
		// nothing.
		if( ApplicationController.itemInfo[Const.Item.PARTS1] == Const.ItemInfo.NO_ITEM ) {
			//---- Get Item Effect ----//
			GameObject.FindWithTag( "GameController" ).SendMessage( "GetItem", Const.Item.PARTS1 );
		}
	}



}

/*
 * Slides the drawer tanaDhikidashi2GRP open when the screen starts. The get-item button and the
 * panel's movement buttons stay hidden until the DOTween move completes, and OnDestroy snaps the
 * drawer back to the local origin. Taking the item gives MATCH and also turns event SHIKAKE11 ON.
 */
using UnityEngine;
using DG.Tweening;


public class Screen550 : MonoBehaviour {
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
		m_HikidashiObj			= m_RoomUnBake.transform.Find( "tanaDhikidashi2GRP" ).gameObject;

		//---- Main Button OFF ----//
		GameObject.FindWithTag( "PanelWall" ).SendMessage( "UnDispMoveButton" );

		//---- Play Sound : Open Hikidashi ----//
		GameObject.FindWithTag( "AudioMixerController" ).SendMessage( "PlayOpenHikidashiSound" );

		//---- Open Hikidashi Animation ----//
		Sequence	seq				= DOTween.Sequence();
		// Moves 0.35 units out along local z in 0.75 s; the buttons come back only in the
		// completion callback.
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
		// Once MATCH has left NO_ITEM, repeat taps skip both the item grant and the flag.
		if( ApplicationController.itemInfo[Const.Item.MATCH] == Const.ItemInfo.NO_ITEM ) {
			//---- Get Item Effect ----//
			GameObject.FindWithTag( "GameController" ).SendMessage( "GetItem", Const.Item.MATCH );

			//---- Unlock Flag ----//
			if( ApplicationController.eventInfo[Const.Event.SHIKAKE11] == Const.EventInfo.OFF ) {
				// This is reached only on the first grant, and the OFF check also skips the save
				// when the flag is already ON.
				ApplicationController.eventInfo[Const.Event.SHIKAKE11]			= Const.EventInfo.ON;
				GameObject.FindWithTag( "GameController" ).SendMessage( "SaveEventInfo" );
			}

		}
	}



}

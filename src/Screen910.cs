/*
 * Using the selected NOKOGIRI item hides the movement buttons, plays the saw sound, removes the
 * item and starts a timer. Update waits just over 1 s, then saves event SHIKAKE27, tells the
 * RoomController to run SetMadonoIta and shows the movement buttons again.
 */
using UnityEngine;

public class Screen910 : MonoBehaviour {
	private bool	m_OnNokogiri;
	private float	m_Timer;

	
	void Start () {
		m_OnNokogiri			= false;
	}

	void Update() {
		if( m_OnNokogiri == true ) {
			m_Timer			+= Time.deltaTime;

			if( m_Timer > 1.0f ) {
				m_OnNokogiri		= false;
				ApplicationController.SaveEventInfoProc( Const.Event.SHIKAKE27 );
				GameObject.FindWithTag( "RoomController" ).SendMessage( "SetMadonoIta" );

				//---- Button ON ----//
				GameObject.FindWithTag( "PanelWall" ).SendMessage( "DispMoveButton" );
			}
		}
	}

	public void OnUseItemButton() {
		if( ApplicationController.itemInfo[Const.Item.NOKOGIRI] != Const.ItemInfo.SELECT_ITEM ) {
			return;
		}

		//---- Button OFF ----//
		GameObject.FindWithTag( "PanelWall" ).SendMessage( "UnDispMoveButton" );

		//---- Play Nokogiri SE ----//
		GameObject.FindWithTag( "AudioMixerController" ).SendMessage( "PlayNokogiriSound" );

		//---- Nokogiri ----//
		GameObject.FindWithTag( "GameController" ).SendMessage( "DeleteItem", Const.Item.NOKOGIRI );

		// Reset here so that every use waits the full second.
		m_Timer					= 0f;
		m_OnNokogiri			= true;
	}


}

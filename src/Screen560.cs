/*
 * Slides the drawer tanaDhikidashi3GRP out to local z 0.35 over 0.75 s when the screen starts and
 * hands out PARTS4 from it. The get-item button and the panel's movement buttons are hidden until
 * the tween completes, so neither can be used mid-slide. OnDestroy snaps the drawer back to the
 * local origin.
 */
using UnityEngine;
using DG.Tweening;


public class Screen560 : MonoBehaviour {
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
		// The path must match the child's name exactly; if it does not, Find returns null and the
		// .gameObject access throws.
		m_HikidashiObj			= m_RoomUnBake.transform.Find( "tanaDhikidashi3GRP" ).gameObject;
		
		//---- Main Button OFF ----//
		GameObject.FindWithTag( "PanelWall" ).SendMessage( "UnDispMoveButton" );
		
		//---- Play Sound : Open Hikidashi ----//
		GameObject.FindWithTag( "AudioMixerController" ).SendMessage( "PlayOpenHikidashiSound" );
		
		//---- Open Hikidashi Animation ----//
		Sequence	seq				= DOTween.Sequence();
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
		// Does nothing once PARTS4 has left NO_ITEM.
		if( ApplicationController.itemInfo[Const.Item.PARTS4] == Const.ItemInfo.NO_ITEM ) {
			//---- Get Item Effect ----//
			GameObject.FindWithTag( "GameController" ).SendMessage( "GetItem", Const.Item.PARTS4 );
		}
	}


}

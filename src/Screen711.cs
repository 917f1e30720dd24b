/*
 * Hides the get-item button and asks KikoriController to open its lid. The button is shown again
 * from the callback once opening ends, and it grants LAST_KEY only while that item is still
 * NO_ITEM.
 */
using UnityEngine;

public class Screen711 : MonoBehaviour {
	//----------------------------------
	//	Public
	//----------------------------------
	public GameObject m_GetItemButtonObj;


	void Start () {
		//---- Get Item Button OFF ----//
		m_GetItemButtonObj.SetActive( false );

		//---- Kikori Anime ----//
		KikoriController	kikoriController			= GameObject.FindWithTag( "RoomController" ).GetComponent<KikoriController>();
		// Only this callback turns the button back on, so it stays hidden until OpenFuta calls it.
		kikoriController.OpenFuta( OpenFutaCallback );

	}

	void OpenFutaCallback() {
		m_GetItemButtonObj.SetActive( true );
	}

	//----------------------------------
	//	Button
	//----------------------------------
	public void OnGetItemButton() {
		if( ApplicationController.itemInfo[Const.Item.LAST_KEY] == Const.ItemInfo.NO_ITEM ) {
			//---- Get Item Effect ----//
			GameObject.FindWithTag( "GameController" ).SendMessage( "GetItem", Const.Item.LAST_KEY );
		}
	}


}

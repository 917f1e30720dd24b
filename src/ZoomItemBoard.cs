/*
 * Close-up of one item. UIController creates it and sends DispItem with the item number. Tapping
 * the item applies item events through ApplicationController.itemInfo and itemTBL: CHAMPAGNE
 * becomes CHAMPAGNE_OPEN, and SHASHIN shows SHASHIN_URA. Closing turns the zoomed item back into
 * GET_ITEM, restores the game buttons and may move to SCREEN_621.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ZoomItemBoard : MonoBehaviour {

	public GameObject m_CloseImageObj;

	public Image m_ItemImage;
	public GameObject m_ItemImageObj;

	bool m_OnButton = false;
	/// <summary>
	/// Set when the CHAMPAGNE event fires on SCREEN_620. It is read only on close.
	/// </summary>
	bool m_OnMoveScreen621 = false; //move flag

	void Start(){
		GameObject.FindWithTag ("UIController").SendMessage ("UnDispMenuButton");
	}


	void DispItem(ZoomItemInfo _info){
		GameplayController gs = GameObject.FindWithTag ("GameController").GetComponent<GameplayController> ();
		m_ItemImage.sprite = gs.GetItemImage (_info.itemNo);

		// SHASHIN gets a fixed 600x600 size; every other item keeps the prefab's size.
		if (_info.itemNo == Const.Item.SHASHIN) {
			m_ItemImageObj.GetComponent<RectTransform> ().sizeDelta = new Vector2 (600,600);
		} 

	}


	/// <summary>
	/// The two checks are independent. The CHAMPAGNE branch needs CHAMPAGNE zoomed and
	/// CHAMPAGNE_AKERUMONO selected, and it consumes the latter. Since CHAMPAGNE then becomes
	/// DELETE_ITEM, the branch cannot fire twice. The SHASHIN branch re-saves SHIKAKE4 on every
	/// tap.
	/// </summary>
	public void OnItemButton(){

		if(ApplicationController.itemInfo[Const.Item.CHAMPAGNE] == Const.ItemInfo.ZOOM_ITEM && ApplicationController.itemInfo[Const.Item.CHAMPAGNE_AKERUMONO]==Const.ItemInfo.SELECT_ITEM){

			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenChampagneSound");
			GameObject.FindWithTag("GameController").SendMessage("DeleteItem" , Const.Item.CHAMPAGNE_AKERUMONO);
			ChangeItemProc(Const.Item.CHAMPAGNE , Const.Item.CHAMPAGNE_OPEN);
			ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE44);

			//move event is action(21 9 aspect only)
			if(ApplicationController.nowScreenNo == Const.ScreenNo.SCREEN_620){
				m_OnMoveScreen621 = true;
			}

		}

	
		if(ApplicationController.itemInfo[Const.Item.SHASHIN] == Const.ItemInfo.ZOOM_ITEM){

			GameplayController gs = GameObject.FindWithTag ("GameController").GetComponent<GameplayController> ();
			m_ItemImage.sprite = gs.GetItemImage (Const.Item.SHASHIN_URA);
			
			ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE4);
		}


	}


	//change item
	private void ChangeItemProc(int _beforeItem , int _afterItem){
		
		// item
		ApplicationController.itemInfo [_beforeItem] = Const.ItemInfo.DELETE_ITEM ;
		// The new item takes the ZOOM_ITEM state, so OnCloseButton later turns it into GET_ITEM.
		ApplicationController.itemInfo [_afterItem] = Const.ItemInfo.ZOOM_ITEM ;
		ApplicationController.SaveItemInfoProc ();
		
		GameplayController gs = GameObject.FindWithTag ("GameController").GetComponent<GameplayController> ();
		m_ItemImage.sprite = gs.GetItemImage(_afterItem);
		
		// item store
		for (int i = 0; i < ApplicationController.itemTBL.Length; i++) {
			if(ApplicationController.itemTBL[i] == _beforeItem){
				ApplicationController.itemTBL[i] = _afterItem;
				GameObject.FindWithTag("GameController").SendMessage("ChangeItemImage" , i);
				break;
			}
		}
	}




	public void OnCloseButton(){
		if(m_OnButton)return;
		
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		m_OnButton = true;
		m_CloseImageObj.transform.DOPunchScale(new Vector3(0.5f,0.5f,0.5f),0.2f, 1, 0.0f).OnComplete( () => {

			//set item deselect mode 
			int i;
			// The loop stops after the first ZOOM_ITEM entry. If there is none, nothing is saved.
			for(i = 0 ; i < ApplicationController.itemInfo.Length ; i++){
				if(ApplicationController.itemInfo[i] == Const.ItemInfo.ZOOM_ITEM){
					ApplicationController.itemInfo[i] = Const.ItemInfo.GET_ITEM;
					GameObject.FindWithTag("GameController").SendMessage("SaveItemInfo");
					break;
				}
			}

		
			GameObject.FindWithTag("GameController").SendMessage("ClearItemFrame");
			GameObject.FindWithTag ("UIController").SendMessage ("DispMenuButton");

			//move screen
			if(m_OnMoveScreen621 == true){
				// Sent after the buttons are restored and before the board is destroyed.
				GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton" , Const.ScreenNo.SCREEN_621);
			}

			Destroy(this.gameObject);
		});
	}

}

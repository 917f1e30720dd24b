/*
 * Keeps ApplicationController's item and event state in step with PlayerPrefs and with the
 * m_ItemObj item bar, and controls the background music on m_AudioSource. The item methods share
 * one pattern: write the new state into ApplicationController.itemInfo, save the whole array as a
 * digit string, then forward the item number to m_ItemObj through a SendMessage call that uses the
 * same method name.
 */
using UnityEngine;

public class GameplayController : MonoBehaviour
{
	public Sprite[] m_ItemSprite = new Sprite[20];
	public GameObject		 	m_ItemObj;
	public AudioSource			m_AudioSource;

	private bool m_OnSpotSound 	= false;
	private float m_Timer 		= 0.0f;
	//-----------------------------------------------------------------------------
	void Update()
	{
		if(m_OnSpotSound == true)
		{
			m_Timer += Time.deltaTime;
			// StartSpotSound sets m_Timer to 90, which is already past the 40-second limit, so the
			// first Update afterwards resets it to 0. From then on it counts up and wraps every 40
			// seconds.
			if(m_Timer >= 40.0f)
			{
				m_Timer = 0.0f;
			}
		}
	}
	//-----------------------------------------------------------------------------
	private void GameStart()
	{
		GameObject.FindWithTag("PanelWall").SendMessage("GameStartInitProc");
		// Selected and zoomed items fall back to held (GET_ITEM); PUT, DELETE and NO_ITEM states
		// are kept.
		for(int loop = 0; loop < ApplicationController.itemInfo.Length; loop++)//	すべてのアイテムを初期化
		{
			if((ApplicationController.itemInfo[loop] == Const.ItemInfo.SELECT_ITEM)
			 ||(ApplicationController.itemInfo[loop] == Const.ItemInfo.ZOOM_ITEM))
			{
				ApplicationController.itemInfo[loop] = Const.ItemInfo.GET_ITEM;
			}
		}
		// Saving after the reset makes the stored string match the normalized states.
		SaveItemInfo();
		ClearItemFrame();
		PlayMusic();
	}
	private void PlayMusic()
	{
		if(m_AudioSource.isPlaying == false)
		{
			m_AudioSource.Play();
		}
	}
	private void StopMusic()
	{
		// m_OnSpotSound is cleared only when the music was actually playing.
		if(m_AudioSource.isPlaying != false)
		{
			m_AudioSource.Stop();
			m_OnSpotSound = false;
		}
	}
	private void StartSpotSound()
	{
		m_Timer = 90.0f;
		m_OnSpotSound = true;
	}
	private void StopSpotSound()
	{
		m_OnSpotSound = false;
	}
	public Sprite GetItemImage(int _itemNo)
	{
		// Indexed by item number; numbers 0 to 19 fit while m_ItemSprite keeps its 20 slots.
		return m_ItemSprite[_itemNo];
	}
	private void GetItem(int _itemNo)
	{
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayGetItemSound");														
		// RoomController hides the object in the room before the state changes to held.
		GameObject.FindWithTag("RoomController").SendMessage("UnDispItemObj",_itemNo);														
		ApplicationController.itemInfo[_itemNo] = Const.ItemInfo.GET_ITEM;
		SaveItemInfo();
		m_ItemObj.SendMessage("GetItem",_itemNo);
	}
	private void GetAgainItem(int _itemNo)
	{
		ApplicationController.itemInfo[_itemNo] = Const.ItemInfo.GET_ITEM;
		SaveItemInfo();
		m_ItemObj.SendMessage("GetAgainItem",_itemNo);
	}
	private void ChangeItemImage(int _TBLNo)
	{
		m_ItemObj.SendMessage("SetItemField",_TBLNo);														
	}
	private void ClearItemFrame()
	{
		m_ItemObj.SendMessage("ClearFrameImage");														
	}
	private void UseItem(int _itemNo)
	{
		ApplicationController.itemInfo[_itemNo] = Const.ItemInfo.GET_ITEM;	// アイテムを取りなおす
		SaveItemInfo();
		m_ItemObj.SendMessage("UseItem",_itemNo);
	}
	private void PutItem(int _itemNo)
	{
		ApplicationController.itemInfo[_itemNo] = Const.ItemInfo.PUT_ITEM;
		SaveItemInfo();
		m_ItemObj.SendMessage("PutItem",_itemNo);
	}
	private void DeleteItem(int _itemNo)
	{
		ApplicationController.itemInfo[_itemNo] = Const.ItemInfo.DELETE_ITEM;
		SaveItemInfo();
		m_ItemObj.SendMessage("DeleteItem",_itemNo);
	}
	private void SaveEventInfo()
	{
		string saveData;

		// eventInfo[0] is read before the loop, so the array needs at least one entry. Each
		// value's ToString is appended with no separator; for example, {0,1,1} becomes "011".
		// PlayerPrefs.Save then writes to storage at once.
		saveData = ApplicationController.eventInfo[0].ToString();
		for(int loop = 1; loop < ApplicationController.eventInfo.Length; loop++)//	イベント情報をStringに格納する。
		{
			saveData += ApplicationController.eventInfo[loop].ToString();
		}
		PlayerPrefs.SetString(Const.PlayerPrefsKey.EventInfo, saveData);
		PlayerPrefs.Save();
	}
	private void SaveItemInfo()
	{
		string saveData;

		// This follows the same joining scheme as SaveEventInfo; for example, itemInfo {1,3,0,9}
		// is saved as "1309", one character per item only while each state is 0 to 9.
		saveData = ApplicationController.itemInfo[0].ToString();
		for(int loop = 1; loop < ApplicationController.itemInfo.Length; loop++)//	アイテム情報をStringに格納する。
		{
			saveData += ApplicationController.itemInfo[loop].ToString();
		}
		PlayerPrefs.SetString(Const.PlayerPrefsKey.ItemInfo, saveData);
		PlayerPrefs.Save();
	}
}

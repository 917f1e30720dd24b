/*
 * Switches the game between its title, play, hint and clear states, and spawns modal boards from
 * prefabs. Every method is private, so other objects reach them by name through SendMessage, as
 * the board classes do with DispMenuButton or DispHintBoard. The states are shown by toggling the
 * root objects assigned in the inspector. Boards are instantiated under canvasParent, or
 * itemCanvasParent for the zoomed item, and each board destroys itself when closed. State is
 * shared through ApplicationController statics (aspect flags, nowScreenNo, itemInfo) and through
 * objects found by tag: RoomController, PanelWall and GameController, plus the Effect pool.
 */
using UnityEngine;
using DG.Tweening;

public class UIController : MonoBehaviour {

	public GameObject m_TitleImageObj;

	/// <summary>
	/// DispTitle, DispGamePlay and DispGameClear each leave exactly one of this, m_GameObj,
	/// m_HintObj and m_ClearObj active.
	/// </summary>
	public GameObject m_TitleUIObj;

	public GameObject m_GameObj;
	/// <summary>
	/// DispHintUI and UnDispHintUI swap this root with m_GameObj. InitUI also moves it under
	/// onAspect919.
	/// </summary>
	public GameObject m_HintObj;
	public GameObject m_ClearObj;

	/// <summary>
	/// Zoom boards send UnDispMenuButton on Start and DispMenuButton on close, so this group is
	/// hidden while a board is open.
	/// </summary>
	public GameObject m_GameButtonGroupObj;

	/// <summary>
	/// DispGamePlay hides it. DispLockImage and UnlockLockImage show it and send LockKey or
	/// UnlockKey to it.
	/// </summary>
	public GameObject m_LockImageObj;

	/// <summary>
	/// The parent for every board except the zoomed item.
	/// </summary>
	public RectTransform canvasParent;

	/// <summary>
	/// Used only by DispZoomItemBoard.
	/// </summary>
	public RectTransform itemCanvasParent;

	/// <summary>
	/// Each Disp*Board method instantiates a fresh copy of its prefab on every call, with no check
	/// for an open one. The zoomed item board is the only exception.
	/// </summary>
	public GameObject m_MenuBoardPrefab;
	public GameObject m_HowToPlayBoardPrefab;
	public GameObject m_LanguageBoardPrefab;
	public GameObject m_SoundBoardPrefab;
	
	public GameObject m_ZoomItemBoardPrefab;
	public GameObject m_ZoomMemoBoardPrefab;
	public GameObject m_ZoomBookBoardPrefab;
	
	public GameObject m_WatchAdsBoardPrefab;
	public GameObject m_WatchAdsAnswerBoardPrefab;
	public GameObject m_NewGameKakuninBoardPrefab;
	public GameObject m_HintBoardPrefab;
	public GameObject m_AnswerBoardPrefab;
	public GameObject m_ErrorAdsBoardPrefab;


	//for aspect
	public GameObject m_TitleObj;
	/// <summary>
	/// This title object, m_TitleObj and the fields below up to m_HintButtonObj are moved only by
	/// InitUI.
	/// </summary>
	public GameObject m_ARTitleObj;
	
	public GameObject m_TitleButtonObj;
	public GameObject m_TitleMenuButtonObj;
	public GameObject m_MyAdsBannerButtonObj;

	public GameObject m_MenuObj;
	public GameObject m_MoveButtonObj;
	public GameObject m_ItemObj;
	
	public GameObject m_ClearImageObj;
	public GameObject m_ClearMyAdsBannerButtonObj;
	public GameObject m_ClearButtonObj;
	public GameObject m_BrarodexBannerButtonObj;

	public GameObject m_MenuButtonObj;
	public GameObject m_MusicButtonObj;
	public GameObject m_HintButtonObj;
	/// <summary>
	/// DispTitle resets its local position each time the title is shown.
	/// </summary>
	public GameObject m_Haikei2Obj;
	

	/// <summary>
	/// Places elements at fixed local positions for the aspect flags. If onAspect34 is set it takes
	/// precedence; if neither flag is set nothing moves. The positions are absolute, not offsets,
	/// so a repeated call gives the same layout.
	/// </summary>
	private void InitUI(){

		
		if (ApplicationController.onAspect34 == true) {
			
			// Under onAspect34 only the three in-game buttons move: menu and music to x -310 and
			// -210, hint to x 310.
			m_MenuButtonObj.transform.localPosition = new Vector3(-310 , 0 , 0);
			m_MusicButtonObj.transform.localPosition = new Vector3(-210 , 0 , 0);
			m_HintButtonObj.transform.localPosition = new Vector3(310 , 0 , 0);
			
		} else if (ApplicationController.onAspect919 == true) {
			
			//title
			m_TitleImageObj.transform.localPosition = new Vector3 (142f , -2f , 43f);
			// sizeDelta sets the rect's size directly only when its anchors coincide.
			m_TitleImageObj.GetComponent<RectTransform> ().sizeDelta = new Vector2 (1500,1500);
			
			//avoid touch command area top side
			m_TitleObj.transform.localPosition = new Vector3 (0 , 350f , 0f);
			// Both title variants get y 350, so whichever one is shown sits at the same height.
			m_ARTitleObj.transform.localPosition = new Vector3 (0 , 350f , 0f);
			
			//move obj
			m_TitleButtonObj.transform.localPosition = new Vector3(0 , -310f , 0f);
			m_TitleMenuButtonObj.transform.localPosition = new Vector3(0 , -430f, 0f);
			m_MyAdsBannerButtonObj.transform.localPosition = new Vector3(0 , 470f, 0f);
			
			
			// The menu, the lock image and the hint root share y 468.
			m_MenuObj.transform.localPosition = new Vector3(0 , 468, 0);
			m_LockImageObj.transform.localPosition = new Vector3(0 , 468, 0);
			m_MoveButtonObj.transform.localPosition = new Vector3(0 , -320f , 0);
			m_ItemObj.transform.localPosition = new Vector3(0 , -428, 0);
			m_HintObj.transform.localPosition = new Vector3(0 , 468 , 0);
			
			
			m_ClearImageObj.transform.localPosition = new Vector3(-6 , -4f , 0);
			// The clear image is resized to 1400x1400, the same way as the title image.
			m_ClearImageObj.GetComponent<RectTransform> ().sizeDelta = new Vector2 (1400,1400);
			
			m_ClearMyAdsBannerButtonObj.transform.localPosition = new Vector3 (0 , 470f , 0f);
			m_ClearButtonObj.transform.localPosition = new Vector3 (0 , -340f , 0f);
			m_BrarodexBannerButtonObj.transform.localPosition = new Vector3 (0 , -470f , 0f);
		}
		
	}



	/// <summary>
	/// Resets the title state in this order: RoomController sets up the title room, the camera is
	/// posed, PanelWall is cleared and nowScreenNo is set to 0. Snow is then spawned, only the
	/// title UI root is left active, and music stops. A missing tagged object makes the
	/// FindWithTag(...).SendMessage chain throw a NullReferenceException.
	/// </summary>
	private void DispTitle() {
		
		//locate room
		GameObject.FindWithTag("RoomController").SendMessage("SetTitle");
		
		// Camera.main requires a camera tagged MainCamera. The title view is position (0,10,35),
		// yaw -90 and a 90-degree field of view.
		GameObject cameraObj = Camera.main.gameObject;
		cameraObj.transform.localPosition = new Vector3 (0 , 10 , 35);
		cameraObj.transform.localRotation = Quaternion.Euler (new Vector3 (0, -90, 0));
		cameraObj.GetComponent<Camera> ().fieldOfView = 90;
		
		GameObject.FindWithTag("PanelWall").SendMessage("ClearScreen");
		
		// Screen 0 is the title. ZoomItemBoard reads nowScreenNo to decide screen-dependent
		// events.
		ApplicationController.nowScreenNo = 0;
		
		
		m_TitleImageObj.SetActive (true);
		
		//not only aspect 919 
		Transform snowObj =  PathologicalGames.PoolManager.Pools["Effect"].prefabs["EFF_Title_Snow"];
		// Every call spawns another snow instance. DispGamePlay returns these by searching for the
		// EFFSnow tag, so an instance is only removed if it carries that tag.
		PathologicalGames.PoolManager.Pools["Effect"].Spawn(snowObj , new Vector3(-3.98f , 14.5f , 35f) , Quaternion.identity);
		
		
		//set location
		m_Haikei2Obj.transform.localPosition = new Vector3 (-17.8f,4.8f,-0.7f);
		
		m_TitleUIObj.SetActive (true);
		m_GameObj.SetActive (false);
		m_HintObj.SetActive (false);
		m_ClearObj.SetActive (false);
		
		// Music is stopped last, after the UI roots are set.
		GameObject.FindWithTag ("GameController").SendMessage ("StopMusic");
		
	}
	
	
	/// <summary>
	/// Moves from title to play. The room is set, the snow goes back to the pool, the game root is
	/// shown with the lock hidden, and GameStart is sent last, once the UI is in its play state.
	/// </summary>
	private void DispGamePlay(){
		
		//locate room
		GameObject.FindWithTag("RoomController").SendMessage("SetRoom");
		
		m_TitleImageObj.SetActive (false);
		
		//delete title snow
		GameObject[] snowObjs = GameObject.FindGameObjectsWithTag ("EFFSnow");
		
		for (int i = 0; i < snowObjs.Length; i++) {
			// Despawn, unlike Destroy, returns each instance to the Effect pool for the next
			// DispTitle. With no tagged objects the loop simply does nothing.
			PathologicalGames.PoolManager.Pools["Effect"].Despawn(snowObjs[i].transform);
		}
		
		m_TitleUIObj.SetActive (false);
		m_GameObj.SetActive (true);
		m_HintObj.SetActive (false);
		m_ClearObj.SetActive (false);
		
		m_LockImageObj.SetActive(false);
		
		
		GameObject.FindWithTag("GameController").SendMessage("GameStart");
	}
	
	/// <summary>
	/// Hides only the game root; the title, hint and clear roots keep their state.
	/// </summary>
	private void UnDispGamePlay(){
		m_GameObj.SetActive (false);
	}
	
	
	/// <summary>
	/// UnDispHintUI reverses both steps: the root swap and the PanelWall message.
	/// </summary>
	private void DispHintUI(){
		m_HintObj.SetActive (true);
		m_GameObj.SetActive (false);
		
		GameObject.FindWithTag ("PanelWall").SendMessage ("UnDispScreen");
		
	}
	
	//hint disp off
	private void UnDispHintUI(){
		m_GameObj.SetActive (true);
		m_HintObj.SetActive (false);
		
		GameObject.FindWithTag ("PanelWall").SendMessage ("DispScreen");
	}
	
	
	/// <summary>
	/// Unlike DispTitle and DispGamePlay, it sends nothing to PanelWall, the room or
	/// GameController.
	/// </summary>
	private void DispGameClear(){
		m_TitleImageObj.SetActive (false);
		m_TitleUIObj.SetActive (false);
		m_GameObj.SetActive (false);
		m_HintObj.SetActive (false);
		m_ClearObj.SetActive (true);
	}
	
	private void DispMenuButton(){
		m_GameButtonGroupObj.SetActive (true);
	}
	
	private void UnDispMenuButton(){
		m_GameButtonGroupObj.SetActive (false);
	}
	
	/// <summary>
	/// LockKey is sent only when showing, after SetActive(true). Hiding sends nothing.
	/// </summary>
	private void DispLockImage(bool _onDisp){
		m_LockImageObj.SetActive (_onDisp);
		
		//make door lock animation
		if (_onDisp == true) {
			m_LockImageObj.SendMessage("LockKey");
		}
	}


	/// <summary>
	/// The lock image is activated first if it was hidden, so UnlockKey is always sent to a visible
	/// object. Nothing here hides it again.
	/// </summary>
	private void UnlockLockImage(){
		if (m_LockImageObj.activeSelf == false) {
			m_LockImageObj.SetActive (true);
		}
		m_LockImageObj.SendMessage("UnlockKey");
	}

	
	private void DispMenuBoard(){
		GameObject obj = Instantiate (m_MenuBoardPrefab);
		// SetParent with false keeps the prefab's local transform. Zeroing localPosition then puts
		// the board at the parent's origin.
		obj.transform.SetParent (canvasParent, false);
		obj.transform.localPosition = new Vector3 (0 , 0 , 0);
	}
	
	private void DispHowToPlayBoard(){
		GameObject obj = Instantiate (m_HowToPlayBoardPrefab);
		obj.transform.SetParent (canvasParent, false);
		obj.transform.localPosition = new Vector3 (0 , 0 , 0);
	}
	
	private void DispLanguageBoard(){
		GameObject obj = Instantiate (m_LanguageBoardPrefab);
		obj.transform.SetParent (canvasParent , false);
		obj.transform.localPosition = new Vector3 (0 , 0 , 0);
	}
	
	private void DispSoundBoard(){
		GameObject obj = Instantiate (m_SoundBoardPrefab);
		obj.transform.SetParent (canvasParent , false);
		obj.transform.localPosition = new Vector3 (0 , 0 , 0);
	}
	
	//zomm item board disp
	private void DispZoomItemBoard(ZoomItemInfo _info){
		
		//get item key
		ApplicationController.itemInfo[_info.itemNo] = Const.ItemInfo.ZOOM_ITEM;
		// The item is marked ZOOM_ITEM before saving, so the save holds the state that
		// ZoomItemBoard.OnItemButton checks. An itemNo outside itemInfo throws before any board is
		// made.
		GameObject.FindWithTag("GameController").SendMessage("SaveItemInfo");
		
	
		
		//destroy item board
		GameObject zoomObj = GameObject.FindWithTag ("ZoomItemBoard");
		// FindWithTag returns a single object, so each call removes at most one earlier board.
		if (zoomObj != null) {
			Destroy(zoomObj);
		}
		
		//create item board
		GameObject obj = Instantiate (m_ZoomItemBoardPrefab);
		obj.transform.SetParent (itemCanvasParent, false);
		obj.transform.localPosition = new Vector3 (0 , 0 , 0);
		
		// SendMessage calls ZoomItemBoard.DispItem at once, even though DispItem is private there.
		// It runs before that board's Start.
		obj.SendMessage("DispItem", _info);
		
	}
	
	
	private void DispZoomMemoBoard(){
		
		GameObject obj = Instantiate (m_ZoomMemoBoardPrefab);
		obj.transform.SetParent (canvasParent, false);
		obj.transform.localPosition = new Vector3 (0 , 0 , 0);
		
	}
	
	
	private void DispZoomBookBoard(){
		GameObject obj = Instantiate (m_ZoomBookBoardPrefab);
		obj.transform.SetParent (canvasParent, false);
		obj.transform.localPosition = new Vector3 (0 , 0 , 0);
	}
	
	
	private void DispWatchAdsBoard(){
		GameObject obj = Instantiate (m_WatchAdsBoardPrefab);
		obj.transform.SetParent (canvasParent, false);
		obj.transform.localPosition = new Vector3 (0 , 0 , 0);
		
	}
	
	private void DispWatchAdsAnswerBoard(){
		GameObject obj = Instantiate (m_WatchAdsAnswerBoardPrefab);
		obj.transform.SetParent (canvasParent, false);
		obj.transform.localPosition = new Vector3 (0 , 0 , 0);
		
	}
	
	private void DispNewGameKakuninBoard(){
		
		GameObject obj = Instantiate (m_NewGameKakuninBoardPrefab);
		obj.transform.SetParent (canvasParent, false);
		obj.transform.localPosition = new Vector3 (0 , 0 , 0);
		
	}
	
	/// <summary>
	/// In debug builds WatchAdsBoard sends this in place of showing an ad.
	/// </summary>
	private void DispHintBoard(){
		GameObject obj = Instantiate (m_HintBoardPrefab);
		obj.transform.SetParent (canvasParent, false);
		obj.transform.localPosition = new Vector3 (0 , 0 , 0);
		
	}
	
	/// <summary>
	/// The new answer board is created first. Then the first HintBoard-tagged object, if one
	/// exists, is sent CloseProc.
	/// </summary>
	private void DispAnswerBoard(){
		GameObject obj = Instantiate (m_AnswerBoardPrefab);
		obj.transform.SetParent (canvasParent, false);
		obj.transform.localPosition = new Vector3 (0 , 0 , 0);
		
		//confirm on hint board
		GameObject hintObj = GameObject.FindWithTag ("HintBoard");
		if (hintObj != null) {
			
			hintObj.SendMessage ("CloseProc");
		}
	}

	private void DispErrorAdsBoard(){
		
		GameObject obj = Instantiate (m_ErrorAdsBoardPrefab);
		obj.transform.SetParent (canvasParent, false);
		obj.transform.localPosition = new Vector3 (0 , 0 , 0);
		
	}

}

/*
 * Shows one screen at a time by instantiating a prefab under m_PanelWallCanvasParent, recording it
 * in ApplicationController's shared state and repositioning the scene around it. Button handlers
 * and GameStartInitProc lead into OnScreenButton. That method destroys the current children,
 * clears the left/right/back targets and updates beforeScreenNo, nowScreenNo and floor. It then
 * routes by hundreds band to a DispScreenN00 method, where many cases pick a variant from
 * eventInfo flags, overwrite nowScreenNo and sometimes save an event. Only after that do SetHaikei
 * and the Snowman-tagged object receive the final screen number.
 */
using UnityEngine;

/// <summary>
/// Screen number, floor and event flags are static members of ApplicationController, so every
/// change made here is visible to other components at once; this class keeps only the current
/// navigation targets.
/// </summary>
public class PanelWall : MonoBehaviour {

	//描画全体のファインダーの親自身のtransformを格納
	public RectTransform		m_PanelWallCanvasParent;

	/// <summary>
	/// Navigation buttons. DispMoveButton toggles them from the stored target numbers, and
	/// GameStartInitProc moves three of them for the onAspect34 layout.
	/// </summary>
	public GameObject m_LeftButtonObj;
	public GameObject m_RightButtonObj;
	public GameObject m_BackButtonObj;
	public GameObject m_UpDownButtonObj;

	/// <summary>
	/// Two background objects that SetHaikei moves and rotates per screen band; a band with no
	/// branch leaves them where the previous screen put them.
	/// </summary>
	public GameObject m_Haikei1Obj;
	public GameObject m_Haikei2Obj;

	/// <summary>
	/// Snow effect objects. SetEffSnow sets localPosition for the Kita and Higashi ones per band
	/// and never changes rotation.
	/// </summary>
	public GameObject m_EFF_WorldSnowKitaObj;
	public GameObject m_EFF_WorldSnowHigashiObj;
	public GameObject m_EFF_WorldSnowLoftObj;
	public GameObject m_EFF_WorldSnowStormKitaObj;
	public GameObject m_EFF_WorldSnowStormHigashiObj;
	public GameObject m_EFF_WorldSnowStormLoftObj;

	/// <summary>
	/// One prefab per screen number, matched to a Const.ScreenNo case in the DispScreen methods;
	/// some prefabs are reached from two cases, for example m_Screen141Prefab from SCREEN_140 (when
	/// SHIKAKE14 is not OFF) and from SCREEN_141 directly.
	/// </summary>
	public GameObject m_Screen100Prefab;
	public GameObject m_Screen110Prefab;
	public GameObject m_Screen111Prefab;
	public GameObject m_Screen112Prefab;
	public GameObject m_Screen113Prefab;
	public GameObject m_Screen114Prefab;
	public GameObject m_Screen120Prefab;
	public GameObject m_Screen121Prefab;
	public GameObject m_Screen122Prefab;
	public GameObject m_Screen125Prefab;
	public GameObject m_Screen130Prefab;
	public GameObject m_Screen131Prefab;
	public GameObject m_Screen132Prefab;
	public GameObject m_Screen133Prefab;
	public GameObject m_Screen140Prefab;
	public GameObject m_Screen141Prefab;
	public GameObject m_Screen200Prefab;
	public GameObject m_Screen210Prefab;
	public GameObject m_Screen220Prefab;
	public GameObject m_Screen300Prefab;
	public GameObject m_Screen310Prefab;
	public GameObject m_Screen320Prefab;
	public GameObject m_Screen321Prefab;
	public GameObject m_Screen322Prefab;
	public GameObject m_Screen400Prefab;
	public GameObject m_Screen410Prefab;
	public GameObject m_Screen411Prefab;
	public GameObject m_Screen412Prefab;
	public GameObject m_Screen413Prefab;
	public GameObject m_Screen414Prefab;
	public GameObject m_Screen415Prefab;
	public GameObject m_Screen420Prefab;
	public GameObject m_Screen421Prefab;
	public GameObject m_Screen422Prefab;
	public GameObject m_Screen423Prefab;
	public GameObject m_Screen424Prefab;
	public GameObject m_Screen425Prefab;
	public GameObject m_Screen500Prefab;
	public GameObject m_Screen510Prefab;
	public GameObject m_Screen511Prefab;
	public GameObject m_Screen512Prefab;
	public GameObject m_Screen520Prefab;
	public GameObject m_Screen521Prefab;
	public GameObject m_Screen522Prefab;
	public GameObject m_Screen523Prefab;
	public GameObject m_Screen524Prefab;
	public GameObject m_Screen526Prefab;
	public GameObject m_Screen527Prefab;
	public GameObject m_Screen528Prefab;
	public GameObject m_Screen530Prefab;
	public GameObject m_Screen531Prefab;
	public GameObject m_Screen532Prefab;
	public GameObject m_Screen540Prefab;
	public GameObject m_Screen541Prefab;
	public GameObject m_Screen550Prefab;
	public GameObject m_Screen560Prefab;
	public GameObject m_Screen561Prefab;
	public GameObject m_Screen600Prefab;
	public GameObject m_Screen610Prefab;
	public GameObject m_Screen611Prefab;
	public GameObject m_Screen612Prefab;
	public GameObject m_Screen620Prefab;
	public GameObject m_Screen621Prefab;
	public GameObject m_Screen630Prefab;
	public GameObject m_Screen700Prefab;
	public GameObject m_Screen711Prefab;
	public GameObject m_Screen712Prefab;
	public GameObject m_Screen800Prefab;
	public GameObject m_Screen810Prefab;
	public GameObject m_Screen900Prefab;
	public GameObject m_Screen910Prefab;
	public GameObject m_Screen920Prefab;
	public GameObject m_Screen930Prefab;
	public GameObject m_Screen931Prefab;
	public GameObject m_Screen932Prefab;

	/// <summary>
	/// Target screen numbers for the left, right and back buttons. A value of 0 means no target: it
	/// hides the button in DispMoveButton and makes the matching handler return early.
	/// </summary>
	private int		m_LeftNo;
	private int		m_RightNo;
	private int		m_BackNo;
	/// <summary>
	/// Alternate back route: when m_OnEventBack is true and eventInfo[m_EventNo] is ON, back goes
	/// to m_EventBackNo instead of m_BackNo. OnScreenButton does not reset these three, so they
	/// keep the values from the last SetMoveButton.
	/// </summary>
	private bool	m_OnEventBack;
	private int		m_EventNo;
	private int		m_EventBackNo;

	/// <summary>
	/// In the onAspect34 layout, the side buttons move to x = -310 and x = 310 and the up/down
	/// button to (310, 105); otherwise all keep their scene positions.
	/// </summary>
	private void GameStartInitProc(){
		if(ApplicationController.onAspect34){
			m_LeftButtonObj.transform.localPosition  = new Vector3(-310f,0f,0f);
			m_RightButtonObj.transform.localPosition = new Vector3(310f,0f,0f);
			m_UpDownButtonObj.transform.localPosition = new Vector3(310f,105f,0f);
		}
		// OnScreenButton overwrites floor as soon as it runs, so this value stays in effect only
		// if onMoveLock makes that call return early.
		ApplicationController.floor = 1;
		//初期表示
		OnScreenButton(Const.ScreenNo.SCREEN_100);
	}

	/// <summary>
	/// Copies all six navigation values from a MoveButtonInfo and refreshes button visibility in
	/// one step. Within this class, it is the only caller of DispMoveButton, so it brings the
	/// buttons back in line after OnScreenButton clears the targets.
	/// </summary>
	private void SetMoveButton(MoveButtonInfo _info) {
		m_LeftNo 		= _info.leftNo;
		m_RightNo		= _info.rightNo;
		m_BackNo 		= _info.backNo;
		m_OnEventBack 	= _info.onEventBack;
		m_EventNo		= _info.eventNo;
		m_EventBackNo	= _info.eventBackNo;
		DispMoveButton();
	}

	/// <summary>
	/// Replaces only the back target and does not call DispMoveButton. The back button keeps its
	/// current visibility, but OnBackButton uses the new value at once.
	/// </summary>
	private void SetBackButton(int _screenNo) {
		m_BackNo = _screenNo;
	}

	/// <summary>
	/// Each of left, right and back is shown exactly when its target number is nonzero.
	/// </summary>
	private void DispMoveButton() {
		if(m_LeftNo == 0) {
			m_LeftButtonObj.SetActive(false);
		} else {
			m_LeftButtonObj.SetActive(true);
		}
		if(m_RightNo == 0) {
			m_RightButtonObj.SetActive(false);
		} else {
			m_RightButtonObj.SetActive(true);
		}
		if(m_BackNo == 0) {
			m_BackButtonObj.SetActive(false);
		} else {
			m_BackButtonObj.SetActive(true);
		}
		// The up/down button needs a side target (left or right nonzero) and eventInfo[SHIKAKE20]
		// ON. For example, left = 0, right nonzero and SHIKAKE20 OFF hides it; left = 0 and right
		// = 0 hides it whatever the flag says.
		if(m_LeftNo == 0 && m_RightNo == 0) {
			m_UpDownButtonObj.SetActive(false);
		} else {
			if(ApplicationController.eventInfo[Const.Event.SHIKAKE20] == Const.EventInfo.ON) {
				m_UpDownButtonObj.SetActive(true);
			} else {
				m_UpDownButtonObj.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Shows the up/down button without checking SHIKAKE20 and asks it to run FirstDispTweenProc.
	/// SendMessage calls every method of that name on the object's components and logs an error if
	/// none exists.
	/// </summary>
	private void FirstDispUpDownButton() {
		m_UpDownButtonObj.SetActive(true);
		m_UpDownButtonObj.SendMessage("FirstDispTweenProc");
	}

	/// <summary>
	/// Hides left, right and back but leaves the up/down button and the stored target numbers
	/// unchanged, so a later DispMoveButton shows the same buttons again.
	/// </summary>
	private void UnDispMoveButton() {
		m_LeftButtonObj.SetActive(false);
		m_RightButtonObj.SetActive(false);
		m_BackButtonObj.SetActive(false);
	}

	/// <summary>
	/// The zero check matters because OnScreenButton clears the targets without hiding the buttons;
	/// a tap that arrives before the next SetMoveButton does nothing.
	/// </summary>
	public void OnLeftButton() {
		if(m_LeftNo == 0) return;
		OnScreenButton(m_LeftNo);
	}

	public void OnRightButton() {
		if(m_RightNo == 0) return;
		OnScreenButton(m_RightNo);
	}

	/// <summary>
	/// The back target must be nonzero even when the event route is taken; with m_BackNo = 0,
	/// m_EventBackNo is never used however the event flag is set.
	/// </summary>
	public void OnBackButton() {
		if(m_BackNo == 0) return;
		if(m_OnEventBack && ApplicationController.eventInfo[m_EventNo] == Const.EventInfo.ON) {
			OnScreenButton(m_EventBackNo);
		} else {
			OnScreenButton(m_BackNo);
		}
	}

	/// <summary>
	/// Switches floor by target: on floor 1 it opens SCREEN_600, which OnScreenButton assigns to
	/// floor 2; on any other floor it opens SCREEN_400, which lands on floor 1.
	/// </summary>
	private void OnUpDownButton() {
		if(ApplicationController.floor == 1) {
			OnScreenButton(Const.ScreenNo.SCREEN_600);
		} else {
			OnScreenButton(Const.ScreenNo.SCREEN_400);
		}
	}

	/// <summary>
	/// Returns with no change at all while onMoveLock is set, so a request made during the lock is
	/// dropped, not queued.
	/// </summary>
	private void OnScreenButton(int _screenNo) {
		if(ApplicationController.onMoveLock) return;
		// Destroy takes effect at the end of the frame, so the old children are still under the
		// parent while the new prefab is added in this same call.
		ClearScreen();
		// The targets are cleared here, but the buttons keep their current visibility until
		// SetMoveButton or DispMoveButton runs.
		m_LeftNo = 0;
		m_RightNo = 0;
		m_BackNo = 0;
		// beforeScreenNo receives the final number of the previous screen, which can be a variant
		// such as SCREEN_322 rather than the number that was requested.
		ApplicationController.beforeScreenNo = ApplicationController.nowScreenNo;
		ApplicationController.nowScreenNo = _screenNo;
		// Floor follows the requested number, not the variant: SCREEN_610 gives floor 2 and
		// SCREEN_530 gives floor 1. Every band from 600 up, including 700, 800 and 900, counts as
		// floor 2.
		if(_screenNo >= Const.ScreenNo.SCREEN_600) {
			ApplicationController.floor = 2;
		} else {
			ApplicationController.floor = 1;
		}
		//画面のロック表示はすべて消す
		GameObject.FindWithTag("UIController").SendMessage("DispLockImage", false);
		// The DispLockImage message above requires an active UIController-tagged object. Routing
		// splits at SCREEN_500, and each half compares against band ceilings. A number with no
		// matching case instantiates nothing, which leaves the parent empty while nowScreenNo
		// still holds that number.
		if(_screenNo < Const.ScreenNo.SCREEN_500) {
			DispScreen1to4(_screenNo);
		} else {
			DispScreen5to9(_screenNo);
		}

		// This reads nowScreenNo, not _screenNo, so the background and snowman follow the variant
		// that was actually shown. For example, a request for 321 can end up showing 322.
		SetHaikei(ApplicationController.nowScreenNo);

		//雪だるまの位置調整
		GameObject.FindWithTag("Snowman").SendMessage("SetSnowmanPos", ApplicationController.nowScreenNo);
	}
	
	/// <summary>
	/// Calling Destroy inside the loop works because destruction waits until the end of the frame,
	/// so the child list does not shrink while it is being iterated.
	/// </summary>
	private void ClearScreen() {
		foreach(Transform child in m_PanelWallCanvasParent.transform){
			Destroy(child.gameObject);
		}
	}

	/// <summary>
	/// Deactivates instead of destroying, so DispScreen can reactivate the same instances with
	/// their state kept.
	/// </summary>
	private void UnDispScreen() {
		foreach(Transform child in m_PanelWallCanvasParent.transform){
			child.gameObject.SetActive(false);
		}
	}

	private void DispScreen() {
		foreach(Transform child in m_PanelWallCanvasParent.transform){
			child.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Ceilings are tested from lowest to highest. Everything at or below SCREEN_199 goes to
	/// DispScreen100, and anything above SCREEN_399 that reaches here goes to DispScreen400.
	/// </summary>
	private void DispScreen1to4(int _screenNo) {
		if(_screenNo <= Const.ScreenNo.SCREEN_199) {
			DispScreen100(_screenNo);
		} else if(_screenNo <= Const.ScreenNo.SCREEN_299) {
			DispScreen200(_screenNo);
		} else if(_screenNo <= Const.ScreenNo.SCREEN_399) {
			DispScreen300(_screenNo);
		} else {
			DispScreen400(_screenNo);
		}
	}

	/// <summary>
	/// A number above SCREEN_999 fails every test, so no prefab is created.
	/// </summary>
	private void DispScreen5to9(int _screenNo) {
		if(_screenNo <= Const.ScreenNo.SCREEN_599) {
			DispScreen500(_screenNo);
		} else if(_screenNo <= Const.ScreenNo.SCREEN_699) {
			DispScreen600(_screenNo);
		} else if(_screenNo <= Const.ScreenNo.SCREEN_799) {
			DispScreen700(_screenNo);
		} else if(_screenNo <= Const.ScreenNo.SCREEN_899) {
			DispScreen800(_screenNo);
		} else if(_screenNo <= Const.ScreenNo.SCREEN_999) {
			DispScreen900(_screenNo);
		}
	}

	//100番台
	private void DispScreen100(int _screenNo) {
		// Numbers without a case (for example, any value between SCREEN_114 and SCREEN_120) fall
		// out of the switch and add nothing under the parent.
		switch(_screenNo) {
		case Const.ScreenNo.SCREEN_100:
			GameObject screen100 = Instantiate(m_Screen100Prefab);
			// worldPositionStays = false keeps the prefab's local layout under the canvas instead
			// of preserving its world position; the next line then puts it at the parent's origin.
			// Every case below follows the same three steps.
			screen100.transform.SetParent(m_PanelWallCanvasParent, false);
			screen100.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_110:
			GameObject screen110 = Instantiate(m_Screen110Prefab);
			screen110.transform.SetParent(m_PanelWallCanvasParent, false);
			screen110.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_111:
			GameObject screen111 = Instantiate(m_Screen111Prefab);
			screen111.transform.SetParent(m_PanelWallCanvasParent, false);
			screen111.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_112:
			GameObject screen112 = Instantiate(m_Screen112Prefab);
			screen112.transform.SetParent(m_PanelWallCanvasParent, false);
			screen112.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_113:
			GameObject screen113 = Instantiate(m_Screen113Prefab);
			screen113.transform.SetParent(m_PanelWallCanvasParent, false);
			screen113.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_114:
			GameObject screen114 = Instantiate(m_Screen114Prefab);
			screen114.transform.SetParent(m_PanelWallCanvasParent, false);
			screen114.transform.localPosition = new Vector3(0, 0, 0);
			break;
		// SHIKAKE1 OFF shows 120, otherwise 121. SCREEN_121 has no case of its own, so this branch
		// is the only way to show it, and nowScreenNo is rewritten so the next beforeScreenNo
		// records 121.
		case Const.ScreenNo.SCREEN_120:
			if(ApplicationController.eventInfo[Const.Event.SHIKAKE1] == Const.EventInfo.OFF) {
				ApplicationController.nowScreenNo = Const.ScreenNo.SCREEN_120;
				GameObject screen120 = Instantiate(m_Screen120Prefab);
				screen120.transform.SetParent(m_PanelWallCanvasParent, false);
				screen120.transform.localPosition = new Vector3(0, 0, 0);
			} else {
				ApplicationController.nowScreenNo = Const.ScreenNo.SCREEN_121;
				GameObject screen121 = Instantiate(m_Screen121Prefab);
				screen121.transform.SetParent(m_PanelWallCanvasParent, false);
				screen121.transform.localPosition = new Vector3(0, 0, 0);
			}
			break;
		case Const.ScreenNo.SCREEN_122:
			GameObject screen122 = Instantiate(m_Screen122Prefab);
			screen122.transform.SetParent(m_PanelWallCanvasParent, false);
			screen122.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_125:
			GameObject screen125 = Instantiate(m_Screen125Prefab);
			screen125.transform.SetParent(m_PanelWallCanvasParent, false);
			screen125.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_130:
			GameObject screen130 = Instantiate(m_Screen130Prefab);
			screen130.transform.SetParent(m_PanelWallCanvasParent, false);
			screen130.transform.localPosition = new Vector3(0, 0, 0);
			// SHIKAKE6 is saved on every entry to 130, without checking its current state, unlike
			// the guarded saves in SaveEventSnowman.
			ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE6);
			break;
		case Const.ScreenNo.SCREEN_131:
			GameObject screen131 = Instantiate(m_Screen131Prefab);
			screen131.transform.SetParent(m_PanelWallCanvasParent, false);
			screen131.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_132:
			GameObject screen132 = Instantiate(m_Screen132Prefab);
			screen132.transform.SetParent(m_PanelWallCanvasParent, false);
			screen132.transform.localPosition = new Vector3(0, 0, 0);
			// Entering 132 saves SHIKAKE21 each time.
			ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE21);
			break;
		case Const.ScreenNo.SCREEN_133:
			GameObject screen133 = Instantiate(m_Screen133Prefab);
			screen133.transform.SetParent(m_PanelWallCanvasParent, false);
			screen133.transform.localPosition = new Vector3(0, 0, 0);
			break;
		// SHIKAKE14 OFF shows 140, otherwise 141; the direct SCREEN_141 case below shows 141
		// without checking the flag.
		case Const.ScreenNo.SCREEN_140:
			if(ApplicationController.eventInfo[Const.Event.SHIKAKE14] == Const.EventInfo.OFF) {
				ApplicationController.nowScreenNo = Const.ScreenNo.SCREEN_140;
				GameObject screen140 = Instantiate(m_Screen140Prefab);
				screen140.transform.SetParent(m_PanelWallCanvasParent, false);
				screen140.transform.localPosition = new Vector3(0, 0, 0);
			} else {
				ApplicationController.nowScreenNo = Const.ScreenNo.SCREEN_141;
				GameObject screen141 = Instantiate(m_Screen141Prefab);
				screen141.transform.SetParent(m_PanelWallCanvasParent, false);
				screen141.transform.localPosition = new Vector3(0, 0, 0);
			}
			break;
		case Const.ScreenNo.SCREEN_141:
			GameObject screen1411 = Instantiate(m_Screen141Prefab);
			screen1411.transform.SetParent(m_PanelWallCanvasParent, false);
			screen1411.transform.localPosition = new Vector3(0, 0, 0);
			break;
		}
	}

	//200番台
	private void DispScreen200(int _screenNo) {
		switch(_screenNo) {
		case Const.ScreenNo.SCREEN_200:
			GameObject screen200 = Instantiate(m_Screen200Prefab);
			screen200.transform.SetParent(m_PanelWallCanvasParent, false);
			screen200.transform.localPosition = new Vector3(0, 0, 0);
			// Both 200 and 210 save a snowman event chosen by the current snow state.
			SaveEventSnowman();
			break;
		case Const.ScreenNo.SCREEN_210:
			GameObject screen210 = Instantiate(m_Screen210Prefab);
			screen210.transform.SetParent(m_PanelWallCanvasParent, false);
			screen210.transform.localPosition = new Vector3(0, 0, 0);
			SaveEventSnowman();
			break;
		case Const.ScreenNo.SCREEN_220:
			GameObject screen220 = Instantiate(m_Screen220Prefab);
			screen220.transform.SetParent(m_PanelWallCanvasParent, false);
			screen220.transform.localPosition = new Vector3(0, 0, 0);
			// Entering 220 saves SHIKAKE22 each time.
			ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE22);
			break;
		}
	}

	/// <summary>
	/// Saves at most one event per call. YUKI selects SHIKAKE15 and ARASHI selects SHIKAKE17, each
	/// only while it is still OFF, so later visits do not save it again; any other snow value saves
	/// nothing.
	/// </summary>
	private void SaveEventSnowman() {
		//雪の状態に応じて雪だるまのイベントを保存する
		if(ApplicationController.snow == Const.Snow.YUKI) {
			if(ApplicationController.eventInfo[Const.Event.SHIKAKE15] == Const.EventInfo.OFF) {
				ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE15);
			}
		} else if(ApplicationController.snow == Const.Snow.ARASHI) {
			if(ApplicationController.eventInfo[Const.Event.SHIKAKE17] == Const.EventInfo.OFF) {
				ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE17);
			}
		}
	}

	//300番台
	private void DispScreen300(int _screenNo) {
		switch(_screenNo) {
		case Const.ScreenNo.SCREEN_300:
			GameObject screen300 = Instantiate(m_Screen300Prefab);
			screen300.transform.SetParent(m_PanelWallCanvasParent, false);
			screen300.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_310:
			GameObject screen310 = Instantiate(m_Screen310Prefab);
			screen310.transform.SetParent(m_PanelWallCanvasParent, false);
			screen310.transform.localPosition = new Vector3(0, 0, 0);
			// Entering 310 saves SHIKAKE43 each time.
			ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE43);
			break;
		case Const.ScreenNo.SCREEN_320:
			GameObject screen320 = Instantiate(m_Screen320Prefab);
			screen320.transform.SetParent(m_PanelWallCanvasParent, false);
			screen320.transform.localPosition = new Vector3(0, 0, 0);
			break;
		// Here the OFF branch shows the other prefab, and 321 itself appears only after SHIKAKE16
		// is no longer OFF; SCREEN_322 has no direct case, so this branch is its only route.
		case Const.ScreenNo.SCREEN_321:
			if(ApplicationController.eventInfo[Const.Event.SHIKAKE16] == Const.EventInfo.OFF) {
				ApplicationController.nowScreenNo = Const.ScreenNo.SCREEN_322;
				GameObject screen3222 = Instantiate(m_Screen322Prefab);
				screen3222.transform.SetParent(m_PanelWallCanvasParent, false);
				screen3222.transform.localPosition = new Vector3(0, 0, 0);
			} else {
				ApplicationController.nowScreenNo = Const.ScreenNo.SCREEN_321;
				GameObject screen3211 = Instantiate(m_Screen321Prefab);
				screen3211.transform.SetParent(m_PanelWallCanvasParent, false);
				screen3211.transform.localPosition = new Vector3(0, 0, 0);
			}
			break;
		}
	}

	//400番台
	private void DispScreen400(int _screenNo) {
		switch(_screenNo) {
		case Const.ScreenNo.SCREEN_400:
			GameObject screen400 = Instantiate(m_Screen400Prefab);
			screen400.transform.SetParent(m_PanelWallCanvasParent, false);
			screen400.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_410:
			GameObject screen410 = Instantiate(m_Screen410Prefab);
			screen410.transform.SetParent(m_PanelWallCanvasParent, false);
			screen410.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_411:
			// Checked in order: SHIKAKE36 OFF gives 411; otherwise SHIKAKE37 OFF gives 413;
			// otherwise 414, which sends UnDispGamePlay just as a direct request for 414 does.
			// With 36 ON and 37 OFF, nowScreenNo ends as 413.
			if(ApplicationController.eventInfo[Const.Event.SHIKAKE36] == Const.EventInfo.OFF) {
				ApplicationController.nowScreenNo = Const.ScreenNo.SCREEN_411;
				GameObject screen411 = Instantiate(m_Screen411Prefab);
				screen411.transform.SetParent(m_PanelWallCanvasParent, false);
				screen411.transform.localPosition = new Vector3(0, 0, 0);
			} else if(ApplicationController.eventInfo[Const.Event.SHIKAKE37] == Const.EventInfo.OFF) {
				ApplicationController.nowScreenNo = Const.ScreenNo.SCREEN_413;
				GameObject screen4133 = Instantiate(m_Screen413Prefab);
				screen4133.transform.SetParent(m_PanelWallCanvasParent, false);
				screen4133.transform.localPosition = new Vector3(0, 0, 0);
			} else {
				GameObject.FindWithTag("UIController").SendMessage("UnDispGamePlay");
				ApplicationController.nowScreenNo = Const.ScreenNo.SCREEN_414;
				GameObject screen4144 = Instantiate(m_Screen414Prefab);
				screen4144.transform.SetParent(m_PanelWallCanvasParent, false);
				screen4144.transform.localPosition = new Vector3(0, 0, 0);
			}
			break;
		case Const.ScreenNo.SCREEN_412:
			GameObject screen412 = Instantiate(m_Screen412Prefab);
			screen412.transform.SetParent(m_PanelWallCanvasParent, false);
			screen412.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_413:
			GameObject screen413 = Instantiate(m_Screen413Prefab);
			screen413.transform.SetParent(m_PanelWallCanvasParent, false);
			screen413.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_414:
			// UnDispGamePlay is sent before the prefab exists, and it requires an active
			// UIController-tagged object.
			GameObject.FindWithTag("UIController").SendMessage("UnDispGamePlay");
			GameObject screen414 = Instantiate(m_Screen414Prefab);
			screen414.transform.SetParent(m_PanelWallCanvasParent, false);
			screen414.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_415:
			// DispGameClear goes to the UIController-tagged object before 415's prefab is added.
			GameObject.FindWithTag("UIController").SendMessage("DispGameClear");
			GameObject screen415 = Instantiate(m_Screen415Prefab);
			screen415.transform.SetParent(m_PanelWallCanvasParent, false);
			screen415.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_420:
			GameObject screen420 = Instantiate(m_Screen420Prefab);
			screen420.transform.SetParent(m_PanelWallCanvasParent, false);
			screen420.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_421:
			GameObject screen421 = Instantiate(m_Screen421Prefab);
			screen421.transform.SetParent(m_PanelWallCanvasParent, false);
			screen421.transform.localPosition = new Vector3(0, 0, 0);
			// Entering 421 saves SHIKAKE23 each time.
			ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE23);
			break;
		case Const.ScreenNo.SCREEN_422:
			GameObject screen422 = Instantiate(m_Screen422Prefab);
			screen422.transform.SetParent(m_PanelWallCanvasParent, false);
			screen422.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_423:
			// SHIKAKE25 OFF shows 424 instead of 423; 424 has no direct case, so it is reached
			// only here.
			if(ApplicationController.eventInfo[Const.Event.SHIKAKE25] == Const.EventInfo.OFF) {
				ApplicationController.nowScreenNo = Const.ScreenNo.SCREEN_424;
				GameObject screen4244 = Instantiate(m_Screen424Prefab);
				screen4244.transform.SetParent(m_PanelWallCanvasParent, false);
				screen4244.transform.localPosition = new Vector3(0, 0, 0);
			} else {
				ApplicationController.nowScreenNo = Const.ScreenNo.SCREEN_423;
				GameObject screen4233 = Instantiate(m_Screen423Prefab);
				screen4233.transform.SetParent(m_PanelWallCanvasParent, false);
				screen4233.transform.localPosition = new Vector3(0, 0, 0);
			}
			break;
		case Const.ScreenNo.SCREEN_425:
			GameObject screen425 = Instantiate(m_Screen425Prefab);
			screen425.transform.SetParent(m_PanelWallCanvasParent, false);
			screen425.transform.localPosition = new Vector3(0, 0, 0);
			break;
		}
	}

	//500番台
	private void DispScreen500(int _screenNo) {
		switch(_screenNo) {
		case Const.ScreenNo.SCREEN_500:
			GameObject screen500 = Instantiate(m_Screen500Prefab);
			screen500.transform.SetParent(m_PanelWallCanvasParent, false);
			screen500.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_510:
			// Three-way like 411: SHIKAKE8 OFF gives 510, otherwise SHIKAKE10 OFF gives 511,
			// otherwise 512. The separate 511 and 512 cases show those prefabs without checking
			// either flag.
			if(ApplicationController.eventInfo[Const.Event.SHIKAKE8] == Const.EventInfo.OFF) {
				ApplicationController.nowScreenNo = Const.ScreenNo.SCREEN_510;
				GameObject screen510 = Instantiate(m_Screen510Prefab);
				screen510.transform.SetParent(m_PanelWallCanvasParent, false);
				screen510.transform.localPosition = new Vector3(0, 0, 0);
			} else if(ApplicationController.eventInfo[Const.Event.SHIKAKE10] == Const.EventInfo.OFF) {
				ApplicationController.nowScreenNo = Const.ScreenNo.SCREEN_511;
				GameObject screen511 = Instantiate(m_Screen511Prefab);
				screen511.transform.SetParent(m_PanelWallCanvasParent, false);
				screen511.transform.localPosition = new Vector3(0, 0, 0);
			} else {
				ApplicationController.nowScreenNo = Const.ScreenNo.SCREEN_512;
				GameObject screen5122 = Instantiate(m_Screen512Prefab);
				screen5122.transform.SetParent(m_PanelWallCanvasParent, false);
				screen5122.transform.localPosition = new Vector3(0, 0, 0);
			}
			break;
		case Const.ScreenNo.SCREEN_511:
			GameObject screen5111 = Instantiate(m_Screen511Prefab);
			screen5111.transform.SetParent(m_PanelWallCanvasParent, false);
			screen5111.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_512:
			GameObject screen512 = Instantiate(m_Screen512Prefab);
			screen512.transform.SetParent(m_PanelWallCanvasParent, false);
			screen512.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_520:
			// CloseTanaTobira goes to the RoomController-tagged object before 520's prefab is
			// added; FindWithTag finds only active objects.
			GameObject.FindWithTag("RoomController").SendMessage("CloseTanaTobira");
			GameObject screen520 = Instantiate(m_Screen520Prefab);
			screen520.transform.SetParent(m_PanelWallCanvasParent, false);
			screen520.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_521:
			GameObject screen521 = Instantiate(m_Screen521Prefab);
			screen521.transform.SetParent(m_PanelWallCanvasParent, false);
			screen521.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_522:
			GameObject screen522 = Instantiate(m_Screen522Prefab);
			screen522.transform.SetParent(m_PanelWallCanvasParent, false);
			screen522.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_523:
			// SHIKAKE7 OFF shows 524, otherwise 523; 524 has no direct case.
			if(ApplicationController.eventInfo[Const.Event.SHIKAKE7] == Const.EventInfo.OFF) {
				ApplicationController.nowScreenNo = Const.ScreenNo.SCREEN_524;
				GameObject screen524 = Instantiate(m_Screen524Prefab);
				screen524.transform.SetParent(m_PanelWallCanvasParent, false);
				screen524.transform.localPosition = new Vector3(0, 0, 0);
			} else {
				ApplicationController.nowScreenNo = Const.ScreenNo.SCREEN_523;
				GameObject screen523 = Instantiate(m_Screen523Prefab);
				screen523.transform.SetParent(m_PanelWallCanvasParent, false);
				screen523.transform.localPosition = new Vector3(0, 0, 0);
			}
			break;
		case Const.ScreenNo.SCREEN_526:
			GameObject screen526 = Instantiate(m_Screen526Prefab);
			screen526.transform.SetParent(m_PanelWallCanvasParent, false);
			screen526.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_527:
			// SHIKAKE34 OFF shows 528, otherwise 527; 528 has no direct case.
			if(ApplicationController.eventInfo[Const.Event.SHIKAKE34] == Const.EventInfo.OFF) {
				ApplicationController.nowScreenNo = Const.ScreenNo.SCREEN_528;
				GameObject screen5288 = Instantiate(m_Screen528Prefab);
				screen5288.transform.SetParent(m_PanelWallCanvasParent, false);
				screen5288.transform.localPosition = new Vector3(0, 0, 0);
			} else {
				ApplicationController.nowScreenNo = Const.ScreenNo.SCREEN_527;
				GameObject screen5277 = Instantiate(m_Screen527Prefab);
				screen5277.transform.SetParent(m_PanelWallCanvasParent, false);
				screen5277.transform.localPosition = new Vector3(0, 0, 0);
			}
			break;
		case Const.ScreenNo.SCREEN_530:
			GameObject screen530 = Instantiate(m_Screen530Prefab);
			screen530.transform.SetParent(m_PanelWallCanvasParent, false);
			screen530.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_531:
			GameObject screen531 = Instantiate(m_Screen531Prefab);
			screen531.transform.SetParent(m_PanelWallCanvasParent, false);
			screen531.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_532:
			GameObject screen532 = Instantiate(m_Screen532Prefab);
			screen532.transform.SetParent(m_PanelWallCanvasParent, false);
			screen532.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_540:
			// SHIKAKE5 OFF shows 541, otherwise 540; 541 has no direct case.
			if(ApplicationController.eventInfo[Const.Event.SHIKAKE5] == Const.EventInfo.OFF) {
				ApplicationController.nowScreenNo = Const.ScreenNo.SCREEN_541;
				GameObject screen541 = Instantiate(m_Screen541Prefab);
				screen541.transform.SetParent(m_PanelWallCanvasParent, false);
				screen541.transform.localPosition = new Vector3(0, 0, 0);
			} else {
				ApplicationController.nowScreenNo = Const.ScreenNo.SCREEN_540;
				GameObject screen540 = Instantiate(m_Screen540Prefab);
				screen540.transform.SetParent(m_PanelWallCanvasParent, false);
				screen540.transform.localPosition = new Vector3(0, 0, 0);
			}
			break;
		case Const.ScreenNo.SCREEN_550:
			GameObject screen550 = Instantiate(m_Screen550Prefab);
			screen550.transform.SetParent(m_PanelWallCanvasParent, false);
			screen550.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_560:
			// SHIKAKE18 OFF shows 561, otherwise 560; 561 has no direct case.
			if(ApplicationController.eventInfo[Const.Event.SHIKAKE18] == Const.EventInfo.OFF) {
				ApplicationController.nowScreenNo = Const.ScreenNo.SCREEN_561;
				GameObject screen561 = Instantiate(m_Screen561Prefab);
				screen561.transform.SetParent(m_PanelWallCanvasParent, false);
				screen561.transform.localPosition = new Vector3(0, 0, 0);
			} else {
				ApplicationController.nowScreenNo = Const.ScreenNo.SCREEN_560;
				GameObject screen560 = Instantiate(m_Screen560Prefab);
				screen560.transform.SetParent(m_PanelWallCanvasParent, false);
				screen560.transform.localPosition = new Vector3(0, 0, 0);
			}
			break;
		}
	}

	//600番台
	private void DispScreen600(int _screenNo) {
		switch(_screenNo) {
		case Const.ScreenNo.SCREEN_600:
			GameObject screen600 = Instantiate(m_Screen600Prefab);
			screen600.transform.SetParent(m_PanelWallCanvasParent, false);
			screen600.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_610:
			GameObject screen610 = Instantiate(m_Screen610Prefab);
			screen610.transform.SetParent(m_PanelWallCanvasParent, false);
			screen610.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_611:
			// SHIKAKE32 OFF shows 612, otherwise 611; 612 has no direct case.
			if(ApplicationController.eventInfo[Const.Event.SHIKAKE32] == Const.EventInfo.OFF) {
				ApplicationController.nowScreenNo = Const.ScreenNo.SCREEN_612;
				GameObject screen6122 = Instantiate(m_Screen612Prefab);
				screen6122.transform.SetParent(m_PanelWallCanvasParent, false);
				screen6122.transform.localPosition = new Vector3(0, 0, 0);
			} else {
				ApplicationController.nowScreenNo = Const.ScreenNo.SCREEN_611;
				GameObject screen6111 = Instantiate(m_Screen611Prefab);
				screen6111.transform.SetParent(m_PanelWallCanvasParent, false);
				screen6111.transform.localPosition = new Vector3(0, 0, 0);
			}
			break;
		case Const.ScreenNo.SCREEN_620:
			// Here OFF keeps the requested screen: SHIKAKE44 OFF shows 620, otherwise 621, which
			// can also be requested directly below.
			if(ApplicationController.eventInfo[Const.Event.SHIKAKE44] == Const.EventInfo.OFF) {
				ApplicationController.nowScreenNo = Const.ScreenNo.SCREEN_620;
				GameObject screen620 = Instantiate(m_Screen620Prefab);
				screen620.transform.SetParent(m_PanelWallCanvasParent, false);
				screen620.transform.localPosition = new Vector3(0, 0, 0);
			} else {
				ApplicationController.nowScreenNo = Const.ScreenNo.SCREEN_621;
				GameObject screen6211 = Instantiate(m_Screen621Prefab);
				screen6211.transform.SetParent(m_PanelWallCanvasParent, false);
				screen6211.transform.localPosition = new Vector3(0, 0, 0);
			}
			break;
		case Const.ScreenNo.SCREEN_621:
			GameObject screen621 = Instantiate(m_Screen621Prefab);
			screen621.transform.SetParent(m_PanelWallCanvasParent, false);
			screen621.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_630:
			GameObject screen630 = Instantiate(m_Screen630Prefab);
			screen630.transform.SetParent(m_PanelWallCanvasParent, false);
			screen630.transform.localPosition = new Vector3(0, 0, 0);
			break;
		}
	}

	//700番台
	private void DispScreen700(int _screenNo) {
		switch(_screenNo) {
		case Const.ScreenNo.SCREEN_700:
			GameObject screen700 = Instantiate(m_Screen700Prefab);
			screen700.transform.SetParent(m_PanelWallCanvasParent, false);
			screen700.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_711:
			// SHIKAKE35 OFF shows 712, otherwise 711; 712 can also be requested directly.
			if(ApplicationController.eventInfo[Const.Event.SHIKAKE35] == Const.EventInfo.OFF) {
				ApplicationController.nowScreenNo = Const.ScreenNo.SCREEN_712;
				GameObject screen7122 = Instantiate(m_Screen712Prefab);
				screen7122.transform.SetParent(m_PanelWallCanvasParent, false);
				screen7122.transform.localPosition = new Vector3(0, 0, 0);
			} else {
				ApplicationController.nowScreenNo = Const.ScreenNo.SCREEN_711;
				GameObject screen7111 = Instantiate(m_Screen711Prefab);
				screen7111.transform.SetParent(m_PanelWallCanvasParent, false);
				screen7111.transform.localPosition = new Vector3(0, 0, 0);
			}
			break;
		case Const.ScreenNo.SCREEN_712:
			GameObject screen712 = Instantiate(m_Screen712Prefab);
			screen712.transform.SetParent(m_PanelWallCanvasParent, false);
			screen712.transform.localPosition = new Vector3(0, 0, 0);
			break;
		}
	}

	//800番台
	private void DispScreen800(int _screenNo) {
		switch(_screenNo) {
		case Const.ScreenNo.SCREEN_800:
			GameObject screen800 = Instantiate(m_Screen800Prefab);
			screen800.transform.SetParent(m_PanelWallCanvasParent, false);
			screen800.transform.localPosition = new Vector3(0, 0, 0);
			// Entering 800 saves SHIKAKE33 each time.
			ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE33);
			break;
		case Const.ScreenNo.SCREEN_810:
			GameObject screen810 = Instantiate(m_Screen810Prefab);
			screen810.transform.SetParent(m_PanelWallCanvasParent, false);
			screen810.transform.localPosition = new Vector3(0, 0, 0);
			break;
		}
	}

	//900番台
	private void DispScreen900(int _screenNo) {
		switch(_screenNo) {
		case Const.ScreenNo.SCREEN_900:
			GameObject screen900 = Instantiate(m_Screen900Prefab);
			screen900.transform.SetParent(m_PanelWallCanvasParent, false);
			screen900.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_910:
			GameObject screen910 = Instantiate(m_Screen910Prefab);
			screen910.transform.SetParent(m_PanelWallCanvasParent, false);
			screen910.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_920:
			GameObject screen920 = Instantiate(m_Screen920Prefab);
			screen920.transform.SetParent(m_PanelWallCanvasParent, false);
			screen920.transform.localPosition = new Vector3(0, 0, 0);
			// Entering 920 saves SHIKAKE24 each time.
			ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE24);
			break;
		case Const.ScreenNo.SCREEN_930:
			// SHIKAKE40 is checked before SHIKAKE28: 40 OFF gives 930, otherwise 28 OFF gives 931,
			// otherwise 932. The direct 931 and 932 cases bypass both flags.
			if(ApplicationController.eventInfo[Const.Event.SHIKAKE40] == Const.EventInfo.OFF) {
				ApplicationController.nowScreenNo = Const.ScreenNo.SCREEN_930;
				GameObject screen930 = Instantiate(m_Screen930Prefab);
				screen930.transform.SetParent(m_PanelWallCanvasParent, false);
				screen930.transform.localPosition = new Vector3(0, 0, 0);
			} else if(ApplicationController.eventInfo[Const.Event.SHIKAKE28] == Const.EventInfo.OFF) {
				ApplicationController.nowScreenNo = Const.ScreenNo.SCREEN_931;
				GameObject screen9311 = Instantiate(m_Screen931Prefab);
				screen9311.transform.SetParent(m_PanelWallCanvasParent, false);
				screen9311.transform.localPosition = new Vector3(0, 0, 0);
			} else {
				ApplicationController.nowScreenNo = Const.ScreenNo.SCREEN_932;
				GameObject screen9322 = Instantiate(m_Screen932Prefab);
				screen9322.transform.SetParent(m_PanelWallCanvasParent, false);
				screen9322.transform.localPosition = new Vector3(0, 0, 0);
			}
			break;
		case Const.ScreenNo.SCREEN_931:
			GameObject screen931 = Instantiate(m_Screen931Prefab);
			screen931.transform.SetParent(m_PanelWallCanvasParent, false);
			screen931.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Const.ScreenNo.SCREEN_932:
			GameObject screen932 = Instantiate(m_Screen932Prefab);
			screen932.transform.SetParent(m_PanelWallCanvasParent, false);
			screen932.transform.localPosition = new Vector3(0, 0, 0);
			break;
		}
	}

	//背景の位置指定
	private void SetHaikei(int _screenNo) {
		// The background is placed first, then the snow effects, and both split at SCREEN_500 in
		// the same way as the screen dispatch.
		if(_screenNo < Const.ScreenNo.SCREEN_500) {
			SetHaikei1to4(_screenNo);
		} else {
			SetHaikei5to9(_screenNo);
		}

		//エフェクトの吹雪の位置設定
		SetEffSnow(_screenNo);
	}

	private void SetHaikei1to4(int _screenNo) {
		if(_screenNo <= Const.ScreenNo.SCREEN_199) {	//100番台
			// In the 100 band, only SCREEN_130 uses the higher m_Haikei1Obj (y 9.3 instead of
			// 5.3), and it moves that object alone, so m_Haikei2Obj stays where the previous
			// screen left it.
			if(_screenNo == Const.ScreenNo.SCREEN_130) {
				m_Haikei1Obj.transform.localPosition = new Vector3(-4.5f, 9.3f, -21.6f);
				m_Haikei1Obj.transform.localRotation = Quaternion.Euler(new Vector3(-90f, 0f, 270f));
			} else {
				m_Haikei1Obj.transform.localPosition = new Vector3(-4.5f, 5.3f, -21.6f);
				m_Haikei1Obj.transform.localRotation = Quaternion.Euler(new Vector3(-90f, 0f, 270f));
				m_Haikei2Obj.transform.localPosition = new Vector3(-17.8f, 4.8f, -0.7f);
				m_Haikei2Obj.transform.localRotation = Quaternion.Euler(new Vector3(-90f, 0f, 0f));
			}
		} else if(_screenNo <= Const.ScreenNo.SCREEN_299){	//200番台
			// The 200 and 300 bands move only m_Haikei2Obj, differing in y and z (5.66, 2.56
			// against 5.27, 9.3); m_Haikei1Obj keeps its previous placement.
			m_Haikei2Obj.transform.localPosition = new Vector3(-17.8f, 5.66f, 2.56f);
			m_Haikei2Obj.transform.localRotation = Quaternion.Euler(new Vector3(-90f, 0f, 0f));
		} else if(_screenNo <= Const.ScreenNo.SCREEN_399) {	//300番台
			m_Haikei2Obj.transform.localPosition = new Vector3(-17.8f, 5.27f, 9.3f);
			m_Haikei2Obj.transform.localRotation = Quaternion.Euler(new Vector3(-90f, 0f, 0f));
		} else if(_screenNo == Const.ScreenNo.SCREEN_410) {	//400番台
			m_Haikei1Obj.transform.localPosition = new Vector3(5f, 8.48f, 17.6f);
			m_Haikei1Obj.transform.localRotation = Quaternion.Euler(new Vector3(-90f, 0f, 90f));
		} else {
			m_Haikei1Obj.transform.localPosition = new Vector3(5f, 6.46f, 17.6f);
			m_Haikei1Obj.transform.localRotation = Quaternion.Euler(new Vector3(-90f, 0f, 90f));
		}
	}

	private void SetHaikei5to9(int _screenNo) {
		if(_screenNo <= Const.ScreenNo.SCREEN_599) {	//500番台
			// The 500 band changes only m_Haikei1Obj height: 530 at 9.32, 532 at 15.23 and every
			// other number at 8.4.
			if(_screenNo == Const.ScreenNo.SCREEN_530) {
				m_Haikei1Obj.transform.localPosition = new Vector3(-4.5f, 9.32f, -21.6f);
				m_Haikei1Obj.transform.localRotation = Quaternion.Euler(new Vector3(-90f, 0f, 270f));
			} else if(_screenNo == Const.ScreenNo.SCREEN_532) {
				m_Haikei1Obj.transform.localPosition = new Vector3(-4.5f, 15.23f, -21.6f);
				m_Haikei1Obj.transform.localRotation = Quaternion.Euler(new Vector3(-90f, 0f, 270f));
			} else {
				m_Haikei1Obj.transform.localPosition = new Vector3(-4.5f, 8.4f, -21.6f);
				m_Haikei1Obj.transform.localRotation = Quaternion.Euler(new Vector3(-90f, 0f, 270f));
			}
		} else if(_screenNo <= Const.ScreenNo.SCREEN_699) {	//600番台
		} else if(_screenNo <= Const.ScreenNo.SCREEN_799) {	//700番台
		} else if(_screenNo <= Const.ScreenNo.SCREEN_899) {	//800番台
			// The 600 and 700 branches are empty, so both background objects keep the placement
			// from the previous screen. The 800 band repeats the 100-band default positions and
			// rotations exactly.
			m_Haikei1Obj.transform.localPosition = new Vector3(-4.5f, 5.3f, -21.6f);
			m_Haikei1Obj.transform.localRotation = Quaternion.Euler(new Vector3(-90f, 0f, 270f));
			m_Haikei2Obj.transform.localPosition = new Vector3(-17.8f, 4.8f, -0.7f);
			m_Haikei2Obj.transform.localRotation = Quaternion.Euler(new Vector3(-90f, 0f, 0f));
		} else if(_screenNo <= Const.ScreenNo.SCREEN_999) {	//900番台
			// The 900 band repeats the 300-band m_Haikei2Obj position and leaves m_Haikei1Obj
			// alone.
			m_Haikei2Obj.transform.localPosition = new Vector3(-17.8f, 5.27f, 9.3f);
			m_Haikei2Obj.transform.localRotation = Quaternion.Euler(new Vector3(-90f, 0f, 0f));
		}
	}

	//吹雪の位置設定
	private void SetEffSnow(int _screenNo) {
		// Only localPosition is set; rotation and active state are left as they are.
		if(_screenNo < Const.ScreenNo.SCREEN_500) {	//100〜400番台
			SetEffSnow1to4(_screenNo);
		} else {
			SetEffSnow5to9(_screenNo);
		}
	}

	private void SetEffSnow1to4(int _screenNo) {
		if(_screenNo <= Const.ScreenNo.SCREEN_199) {	//100番台
			// Every band with a branch moves the same four objects, and
			// m_EFF_WorldSnowStormKitaObj gets (-1.47, 2.81, -5.87) in each, so only the other
			// three vary.
			m_EFF_WorldSnowKitaObj.transform.localPosition = new Vector3(0.2f, 3.2f, -5.87f);
			m_EFF_WorldSnowHigashiObj.transform.localPosition = new Vector3(-5.79f, 2.81f, 0.95f);
			m_EFF_WorldSnowStormKitaObj.transform.localPosition = new Vector3(-1.47f, 2.81f, -5.87f);
			m_EFF_WorldSnowStormHigashiObj.transform.localPosition = new Vector3(-5.79f, 2.81f, 1.21f);
		} else if(_screenNo <= Const.ScreenNo.SCREEN_299){	//200番台
			// The 200 band differs from the 100 band only in the Higashi height (3.5) and the
			// storm Higashi z (3.76).
			m_EFF_WorldSnowKitaObj.transform.localPosition = new Vector3(0.2f, 3.2f, -5.87f);
			m_EFF_WorldSnowHigashiObj.transform.localPosition = new Vector3(-5.79f, 3.5f, 0.95f);
			m_EFF_WorldSnowStormKitaObj.transform.localPosition = new Vector3(-1.47f, 2.81f, -5.87f);
			m_EFF_WorldSnowStormHigashiObj.transform.localPosition = new Vector3(-5.79f, 3.5f, 3.76f);
		} else if(_screenNo <= Const.ScreenNo.SCREEN_399) {	//300番台
			// The 300 and 400 bands share the Kita and storm positions and differ only in the
			// Higashi y (3.2 against 2.81).
			m_EFF_WorldSnowKitaObj.transform.localPosition = new Vector3(0.2f, 2.81f, -5.87f);
			m_EFF_WorldSnowHigashiObj.transform.localPosition = new Vector3(-5.79f, 3.2f, 2.36f);
			m_EFF_WorldSnowStormKitaObj.transform.localPosition = new Vector3(-1.47f, 2.81f, -5.87f);
			m_EFF_WorldSnowStormHigashiObj.transform.localPosition = new Vector3(-5.79f, 2.81f, 4.01f);
		} else if(_screenNo <= Const.ScreenNo.SCREEN_499){	//400番台
			// Unlike the final else in SetHaikei1to4, this branch has an explicit SCREEN_499
			// ceiling, so a number outside every band moves no effect object.
			m_EFF_WorldSnowKitaObj.transform.localPosition = new Vector3(0.2f, 2.81f, -5.87f);
			m_EFF_WorldSnowHigashiObj.transform.localPosition = new Vector3(-5.79f, 2.81f, 2.36f);
			m_EFF_WorldSnowStormKitaObj.transform.localPosition = new Vector3(-1.47f, 2.81f, -5.87f);
			m_EFF_WorldSnowStormHigashiObj.transform.localPosition = new Vector3(-5.79f, 2.81f, 4.01f);
		}
	}

	private void SetEffSnow5to9(int _screenNo) {
		if(_screenNo <= Const.ScreenNo.SCREEN_599) {	//500番台
			// The 500 band repeats the 100-band positions exactly.
			m_EFF_WorldSnowKitaObj.transform.localPosition = new Vector3(0.2f, 3.2f, -5.87f);
			m_EFF_WorldSnowHigashiObj.transform.localPosition = new Vector3(-5.79f, 2.81f, 0.95f);
			m_EFF_WorldSnowStormKitaObj.transform.localPosition = new Vector3(-1.47f, 2.81f, -5.87f);
			m_EFF_WorldSnowStormHigashiObj.transform.localPosition = new Vector3(-5.79f, 2.81f, 1.21f);
		} else if(_screenNo <= Const.ScreenNo.SCREEN_699) {	//600番台
		} else if(_screenNo <= Const.ScreenNo.SCREEN_799) {	//700番台
		} else if(_screenNo <= Const.ScreenNo.SCREEN_899) {	//800番台
			// The 600 and 700 branches leave the effects in place. The 800 and 900 bands differ
			// only in the m_EFF_WorldSnowKitaObj height (2.81 against 3.2).
			m_EFF_WorldSnowKitaObj.transform.localPosition = new Vector3(0.2f, 2.81f, -5.87f);
			m_EFF_WorldSnowHigashiObj.transform.localPosition = new Vector3(-5.79f, 3.5f, 0.95f);
			m_EFF_WorldSnowStormKitaObj.transform.localPosition = new Vector3(-1.47f, 2.81f, -5.87f);
			m_EFF_WorldSnowStormHigashiObj.transform.localPosition = new Vector3(-5.79f, 3.5f, 3.76f);
		} else if(_screenNo <= Const.ScreenNo.SCREEN_999){	//900番台
			m_EFF_WorldSnowKitaObj.transform.localPosition = new Vector3(0.2f, 3.2f, -5.87f);
			m_EFF_WorldSnowHigashiObj.transform.localPosition = new Vector3(-5.79f, 3.5f, 0.95f);
			m_EFF_WorldSnowStormKitaObj.transform.localPosition = new Vector3(-1.47f, 2.81f, -5.87f);
			m_EFF_WorldSnowStormHigashiObj.transform.localPosition = new Vector3(-5.79f, 3.5f, 3.76f);
		}
	}
	
}

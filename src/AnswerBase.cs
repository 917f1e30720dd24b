/*
 * Base for a paged hint screen. Start hides every page, calls BackUpGameObjectState once, then
 * shows page 0. Each page change goes through DispPage, which shows the page and calls
 * SetObjectState. It then moves the camera and background to the page's screen number, updates the
 * arrows and records events. Closing calls RestoreGameObject before telling the parent to close.
 */
using UnityEngine;
using DG.Tweening;


public class AnswerBase : MonoBehaviour {

	/// <summary>
	/// These arrays are parallel: page i shows m_PageObj[i] with screen m_ScreenNo[i].
	/// </summary>
	public GameObject[] m_PageObj = new GameObject[2];
	public int[] m_ScreenNo = new int[2];

	public bool m_OnEvent;
	/// <summary>
	/// Parallel to m_SaveEventPageNo: event m_EventNo[i] is saved when 1-based page
	/// m_SaveEventPageNo[i] is shown.
	/// </summary>
	public int[] m_EventNo = new int[1];
	public int[] m_SaveEventPageNo = new int[1];

	protected int	m_PageNo;
	/// <summary>
	/// Set while a button tween runs, so a second tap cannot change the page twice.
	/// </summary>
	private bool	m_OnButton;
	
	private GameObject m_RightButtonObj;
	private GameObject m_LeftButtonObj;
	private GameObject m_CloseImageObj;
	
	//----------
	
	private void Start () {
		m_RightButtonObj = gameObject.transform.Find("HintRightButton").gameObject;
		m_LeftButtonObj = gameObject.transform.Find("HintLeftButton").gameObject;
		m_CloseImageObj = gameObject.transform.Find("HintCloseButton/CloseImage").gameObject;

		if(ApplicationController.onAspect34) {
			m_RightButtonObj.transform.localPosition = new Vector3(310f, -378f, 0f);
			m_LeftButtonObj.transform.localPosition = new Vector3(-310f, -378f, 0f);
		}


		for(int i=0;i<m_PageObj.Length;i++) {
			m_PageObj[i].SetActive(false);
		}
		// The backup comes before the first DispPage so subclasses record the scene before
		// SetObjectState alters it.
		BackUpGameObjectState();
		DispPage();
	}
	
	
	private void DispPage() {
		m_PageObj[m_PageNo].SetActive(true);
		SetObjectState();
		SetCameraPos();
		GameObject.FindWithTag("PanelWall").SendMessage("SetHaikei", m_ScreenNo[m_PageNo]);
		SetDispButton();
		SaveEventInfo();
	}
	
	
	protected virtual void BackUpGameObjectState() {
	}
	
	
	private void SetCameraPos() {
		SetCameraPos setCameraPos = new SetCameraPos();
		ScreenCameraInfo screenCameraInfo = setCameraPos.ScreenPos(m_ScreenNo[m_PageNo]);
		GameObject mainCameraObj = Camera.main.gameObject;
		mainCameraObj.transform.localPosition = screenCameraInfo.cameraPos;
		mainCameraObj.transform.localRotation = Quaternion.Euler(screenCameraInfo.cameraRotate);
		mainCameraObj.GetComponent<Camera>().fieldOfView = screenCameraInfo.cameraFOV;
	}
	
	
	private void SetDispButton() {
		m_RightButtonObj.SetActive(false);
		m_LeftButtonObj.SetActive(false);
		// With two pages, page 0 shows only the right arrow and page 1 shows only the left.
		int tmpLastPage = m_PageObj.Length-1;
		if (m_PageNo < tmpLastPage) {
			m_RightButtonObj.SetActive(true);
		}
		if (m_PageNo > 0) {
			m_LeftButtonObj.SetActive(true);
		}
	}
	
	
	private void OnRightButton() {
		if (m_OnButton) {
			return;
		}
		m_OnButton = true;
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		Transform tmpObj = m_RightButtonObj.transform.Find("RightImageObj");
		// The page changes only when the 0.1-second punch tween completes, and m_OnButton is
		// cleared there.
		tmpObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.1f, 1, 0).OnComplete(() => {
			m_PageObj[m_PageNo].SetActive(false);
			m_PageNo++;
			DispPage();
			m_OnButton = false;
		});
	}
	
	
	protected virtual void SetObjectState() {
	}
	
	
	private void SaveEventInfo() {
		if (!m_OnEvent) {
			return;
		}
		// A zero in the first slot turns saving off for all entries. For example, with {3} and
		// m_EventNo {7}, event 7 is saved when m_PageNo is 2, but only if it is still OFF.
		if (m_SaveEventPageNo[0] == 0) {
			return;
		}
		int tmpCheckPageNo = m_PageNo+1;
		for(int i=0;i<m_SaveEventPageNo.Length;i++) {
			if(m_SaveEventPageNo[i] == tmpCheckPageNo && ApplicationController.eventInfo[m_EventNo[i]] == Const.EventInfo.OFF) {
				ApplicationController.SaveEventInfoProc(m_EventNo[i]);
			}
		}
	}
	
	
	private void OnLeftButton() {
		if (m_OnButton) {
			return;
		}
		m_OnButton = true;
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		Transform tmpObj = m_LeftButtonObj.transform.Find("LeftImageObj");
		tmpObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.1f, 1, 0).OnComplete(() => {
			m_PageObj[m_PageNo].SetActive(false);
			m_PageNo--;
			DispPage();
			m_OnButton = false;
		});
	}
	
	
	private void OnCloseButton() {
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		m_CloseImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.1f, 1, 0).OnComplete(() => {
			RestoreGameObject();
			transform.parent.SendMessage("CloseProc");
		});
	}
	
	protected virtual void RestoreGameObject() {
	}
}

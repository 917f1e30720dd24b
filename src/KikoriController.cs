using UnityEngine;
using DG.Tweening;

/// <summary>
/// Figure stand on the RoomController object: four wooden figures (pink, midori, mizu, orange)
/// stand on four places, and a lid opens once they are in the right order.
/// </summary>
public class KikoriController : MonoBehaviour {

	//=============================================================================
	//	Const
	//=============================================================================
	/// <summary>
	/// Place n (0..3) is at SLOT_BASE_POS + n * SLOT_SPACE in LoftUnBake's space; a lifted
	/// figure stands UP_HEIGHT higher on its place.
	/// </summary>
	private readonly Vector3	SLOT_BASE_POS	= new Vector3(-0.15f, 0.0f, 0.0f);
	private readonly Vector3	SLOT_SPACE		= new Vector3(0.1f, 0.0f, 0.0f);
	private const float		UP_HEIGHT			= 0.05f;
	private const float		OPEN_TIME			= 1.0f;
	private const float		OPEN_ANGLE			= -110.0f;		// lid hinge, about its local x
	private readonly int[]	SOLVED_PASS			= { 1, 2, 3, 4 };

	/// <summary>
	/// Figure value v (1..4, as in Screen712) is object v - 1 here.
	/// </summary>
	private static readonly string[] KIKORI_NAME = {
		"LoftUnBake/item_set_kikori_pink",
		"LoftUnBake/item_set_kikori_midori",
		"LoftUnBake/item_set_kikori_mizu",
		"LoftUnBake/item_set_kikori_orange",
	};

	//=============================================================================
	//	Private
	//=============================================================================
	private bool			m_OnInit;
	private GameObject[]	m_KikoriObj			= new GameObject[4];
	private Transform		m_FutaTrans;
	private Quaternion		m_FutaCloseRotation;
	private float			m_FutaAngle;
	private Tween			m_FutaTween;		// killed if the lid is opened again mid-way

	public delegate void onOpenFutaComplete();

	//=============================================================================
	//	Init
	//=============================================================================
	private void Init()
	{
		if(m_OnInit) return;
		m_OnInit = true;
		for(int i = 0; i < m_KikoriObj.Length; i++) {
			m_KikoriObj[i] = transform.Find(KIKORI_NAME[i]).gameObject;
		}
		m_FutaTrans = transform.Find("LoftUnBake/kikori_futa");
		m_FutaCloseRotation = m_FutaTrans.localRotation;
	}

	/// <summary>
	/// Places the figures from the saved shikake35Pass (nothing is lifted after a load); once the
	/// lock is solved (event 35) the figures stand in the solved order and the lid is open.
	/// </summary>
	public void InitSetKikori()
	{
		Init();
		bool solved = ApplicationController.eventInfo[Const.Event.SHIKAKE35] == Const.EventInfo.ON;
		SetKikori(new int[4], solved ? SOLVED_PASS : ApplicationController.shikake35Pass);
		KillFutaTween();
		SetFuta(solved ? OPEN_ANGLE : 0.0f);
	}

	//=============================================================================
	//	Set
	//=============================================================================
	/// <summary>
	/// _pass[n] is the figure standing on place n and _upPos[n] the figure lifted from place n
	/// (0 = none). A figure found in neither is not on the stand and is hidden.
	/// </summary>
	public void SetKikori(int[] _upPos, int[] _pass)
	{
		Init();
		for(int i = 0; i < m_KikoriObj.Length; i++) {
			int value = i + 1;
			int slot = FindSlot(_pass, value);
			bool up = false;
			if(slot < 0) {
				slot = FindSlot(_upPos, value);
				up = true;
			}
			if(slot < 0) {
				m_KikoriObj[i].SetActive(false);
				continue;
			}
			Vector3 pos = SLOT_BASE_POS + SLOT_SPACE * slot;
			if(up) pos.y += UP_HEIGHT;
			m_KikoriObj[i].transform.localPosition = pos;
			m_KikoriObj[i].SetActive(true);
		}
	}

	private int FindSlot(int[] _slots, int _value)
	{
		for(int i = 0; i < _slots.Length; i++) {
			if(_slots[i] == _value) return i;
		}
		return -1;
	}

	//=============================================================================
	//	Lid
	//=============================================================================
	public void OpenFuta(onOpenFutaComplete callback)
	{
		Init();
		GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenBoxSound");
		KillFutaTween();
		m_FutaTween = DOTween.To(() => m_FutaAngle, SetFuta, OPEN_ANGLE, OPEN_TIME).OnComplete(() => {
			GameObject.FindWithTag("PanelWall").SendMessage("DispMoveButton");
			if(callback != null) callback();
		});
	}

	private void KillFutaTween()
	{
		if(m_FutaTween != null) m_FutaTween.Kill();
		m_FutaTween = null;
	}

	private void SetFuta(float _angle)
	{
		m_FutaAngle = _angle;
		m_FutaTrans.localRotation = m_FutaCloseRotation * Quaternion.Euler(_angle, 0.0f, 0.0f);
	}
}

using UnityEngine;
using DG.Tweening;

/// <summary>
/// Sundial on the RoomController object: the rod, the three turning lights (S, M, L) with their
/// shadows, and the lid that opens once the dial is solved.
/// </summary>
public class HidokeiController : MonoBehaviour {

	//=============================================================================
	//	Const
	//=============================================================================
	/// <summary>
	/// Twelve dial positions; each step turns the light and its shadow a further -30 degrees about
	/// local x. Value 0 is angle 0, so the poses in Answer10 are values 3, 6, 9 (locked) and
	/// 5, 10, 1 (solved).
	/// </summary>
	private const float		STEP_ANGLE			= -30.0f;
	private const int		STEP_NUM			= 12;
	private const float		TURN_TIME			= 0.5f;
	private const float		OPEN_TIME			= 1.0f;
	private const float		OPEN_ANGLE			= -110.0f;		// lid hinge, about its local x
	/// <summary>
	/// All lights and shadows turn about the dial axis: the local x line through (y, z) below.
	/// A light sits at (x, 0, 0) at angle 0; a shadow sits 0.0328 below the axis at its angle 0,
	/// and a shadow's angle is the light's plus 90.
	/// </summary>
	private readonly Vector3	PIVOT_YZ		= new Vector3(0.0f, 1.9478f, -0.6577f);
	private readonly Vector3	KAGE_OFFSET		= new Vector3(0.0f, -0.0328f, 0.0f);
	private const float		KAGE_ANGLE			= 90.0f;
	private readonly int[]	SOLVED_PASS			= { 5, 10, 1 };

	//=============================================================================
	//	Private
	//=============================================================================
	private static readonly string[] LIGHT_NAME	= { "S", "M", "L" };

	private bool			m_OnInit;
	private Transform[]		m_LightTrans		= new Transform[3];
	private Transform[]		m_KageTrans			= new Transform[3];
	private float[]			m_Angle				= new float[3];	// angle the dial shows now
	private int[]			m_DispNo			= new int[3];	// value the dial shows now
	private GameObject		m_BoObj;
	private Transform		m_FutaTrans;
	private Quaternion		m_FutaCloseRotation;
	private float			m_FutaAngle;
	private Tween			m_FutaTween;		// killed if the lid is opened again mid-way

	public delegate void onTurnHidokeiComplete();
	public delegate void onOpenHidokeiComplete();

	//=============================================================================
	//	Init
	//=============================================================================
	/// <summary>
	/// Finds the children the first time any method runs, while the lid still has its scene pose.
	/// </summary>
	private void Init()
	{
		if(m_OnInit) return;
		m_OnInit = true;
		for(int i = 0; i < 3; i++) {
			m_LightTrans[i] = transform.Find("hidokei/hidokei_light" + LIGHT_NAME[i]);
			m_KageTrans[i] = transform.Find("hidokei/hidokei_kage" + LIGHT_NAME[i]);
		}
		m_BoObj = transform.Find("hidokei/hidokei_bo").gameObject;
		m_FutaTrans = transform.Find("hidokei/hidokei_futa");
		m_FutaCloseRotation = m_FutaTrans.localRotation;
	}

	/// <summary>
	/// Sets everything from the save with no animation. The dial values are not saved, so once the
	/// dial is solved (event 10) it shows the solved values.
	/// </summary>
	public void InitSetHidokei()
	{
		Init();
		m_BoObj.SetActive(ApplicationController.eventInfo[Const.Event.SHIKAKE8] == Const.EventInfo.ON);
		bool solved = ApplicationController.eventInfo[Const.Event.SHIKAKE10] == Const.EventInfo.ON;
		for(int i = 0; i < 3; i++) {
			m_DispNo[i] = solved ? SOLVED_PASS[i] : ApplicationController.shikake10Pass[i];
			m_Angle[i] = STEP_ANGLE * m_DispNo[i];
			SetDial(i, m_Angle[i]);
		}
		bool open = ApplicationController.eventInfo[Const.Event.SHIKAKE42] == Const.EventInfo.ON;
		KillFutaTween();
		SetFuta(open ? OPEN_ANGLE : 0.0f);
	}

	//=============================================================================
	//	Rod
	//=============================================================================
	public void SetHidokeiBo()
	{
		Init();
		m_BoObj.SetActive(true);
	}

	//=============================================================================
	//	Turn
	//=============================================================================
	/// <summary>
	/// Turns light _buttonNo (0, 1, 2 = S, M, L) and its shadow forward to shikake10Pass, one
	/// step per value, then calls back.
	/// </summary>
	public void TurnHidokei(int _buttonNo, onTurnHidokeiComplete callback)
	{
		Init();
		int target = ApplicationController.shikake10Pass[_buttonNo];
		int steps = ((target - m_DispNo[_buttonNo]) % STEP_NUM + STEP_NUM) % STEP_NUM;
		float endAngle = m_Angle[_buttonNo] + STEP_ANGLE * steps;
		m_DispNo[_buttonNo] = target;
		DOTween.To(() => m_Angle[_buttonNo], a => { m_Angle[_buttonNo] = a; SetDial(_buttonNo, a); }, endAngle, TURN_TIME)
			.SetEase(Ease.Linear)
			.OnComplete(() => {
				// Kept within one turn so the angle does not grow without end.
				m_Angle[_buttonNo] = STEP_ANGLE * target;
				SetDial(_buttonNo, m_Angle[_buttonNo]);
				if(callback != null) callback();
			});
	}

	private void SetDial(int _no, float _angle)
	{
		Quaternion q = Quaternion.AngleAxis(_angle, Vector3.right);
		Transform light = m_LightTrans[_no];
		Vector3 pivot = new Vector3(light.localPosition.x, PIVOT_YZ.y, PIVOT_YZ.z);
		light.localRotation = q;
		light.localPosition = pivot + q * new Vector3(0.0f, -PIVOT_YZ.y, -PIVOT_YZ.z);

		Transform kage = m_KageTrans[_no];
		Quaternion kq = Quaternion.AngleAxis(_angle + KAGE_ANGLE, Vector3.right);
		kage.localRotation = kq;
		kage.localPosition = new Vector3(kage.localPosition.x, PIVOT_YZ.y, PIVOT_YZ.z) + kq * KAGE_OFFSET;
	}

	//=============================================================================
	//	Open
	//=============================================================================
	public void OpenHidokei(onOpenHidokeiComplete callback)
	{
		Init();
		GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenShikakeSound");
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

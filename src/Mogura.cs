using UnityEngine;

/// <summary>
/// One mole of the whack-a-mole box (LoftUnBake/mogura1 .. mogura9). Its position as placed in
/// the scene is "down", in the box; "up" is UP_HEIGHT above that.
///
/// Timing, on the frame clock: t = Time.time - (Time.time at StartUpDown) + (n - 1) * PHASE_STEP,
/// n being the digit in the object's name, and p = t mod CYCLE_TIME (2.0 s).
///   p in [0.0, 1.0)  down, in the box (can't be hit)
///   p in [1.0, 2.0)  up (can be hit): rises in the first 0.1 s, sinks in the last 0.1 s
/// So mogura1 is up from 1.0 to 2.0 s after StartUpDown (then 3.0 to 4.0, ...), and mogura n
/// 0.2 * (n - 1) s earlier (mod 2.0). A hit sends the mole down: p restarts at 0.
/// </summary>
public class Mogura : MonoBehaviour {

	//=============================================================================
	//	Const
	//=============================================================================
	private const float		CYCLE_TIME			= 2.0f;
	private const float		UP_START_TIME		= 1.0f;
	private const float		MOVE_TIME			= 0.1f;
	private const float		PHASE_STEP			= 0.2f;
	private const float		UP_HEIGHT			= 0.08f;

	//=============================================================================
	//	Private
	//=============================================================================
	private bool			m_OnInit;
	private bool			m_OnUpDown;
	private Vector3			m_DownPos;
	private float			m_StartTime;
	private float			m_PhaseOffset;

	public delegate void onTataitaComplete(bool _hit, int _buttonNo);

	private void Init()
	{
		if(m_OnInit) return;
		m_OnInit = true;
		m_DownPos = transform.localPosition;
		int no;
		string digits = gameObject.name.Substring(gameObject.name.Length - 1);
		if(!int.TryParse(digits, out no) || no < 1) no = 1;
		m_PhaseOffset = (no - 1) * PHASE_STEP;
	}

	void Update()
	{
		if(!m_OnUpDown) return;
		SetHeight(GetPhase());
	}

	//=============================================================================
	//	Up / Down
	//=============================================================================
	private void StartUpDown()
	{
		Init();
		m_OnUpDown = true;
		m_StartTime = Time.time;
		SetHeight(GetPhase());
	}

	private void EndMoguraTataki()
	{
		Init();
		m_OnUpDown = false;
		transform.localPosition = m_DownPos;
	}

	private float GetPhase()
	{
		return Mathf.Repeat(Time.time - m_StartTime + m_PhaseOffset, CYCLE_TIME);
	}

	private bool IsUp()
	{
		return m_OnUpDown && GetPhase() >= UP_START_TIME;
	}

	private void SetHeight(float _phase)
	{
		float h = 0.0f;
		if(_phase >= UP_START_TIME) {
			float rise = (_phase - UP_START_TIME) / MOVE_TIME;
			float sink = (CYCLE_TIME - _phase) / MOVE_TIME;
			h = Mathf.Clamp01(Mathf.Min(rise, sink));
		}
		transform.localPosition = m_DownPos + new Vector3(0.0f, UP_HEIGHT * h, 0.0f);
	}

	//=============================================================================
	//	Hit
	//=============================================================================
	/// <summary>
	/// Tells the callback whether the mole was up (a hit) or not (a miss); a hit mole drops back
	/// into the box and starts a new down phase.
	/// </summary>
	public void Tataita(onTataitaComplete callback, int _buttonNo)
	{
		Init();
		bool hit = IsUp();
		if(hit) {
			m_StartTime = Time.time + m_PhaseOffset;
			SetHeight(0.0f);
		}
		if(callback != null) callback(hit, _buttonNo);
	}
}

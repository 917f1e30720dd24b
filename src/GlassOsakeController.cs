using UnityEngine;

/// <summary>
/// Four glasses on the RoomController object; each shows an amount of drink from 0 (empty) to 4
/// (full). The drink is the child "osake" of each glass, pivoted at its bottom.
/// </summary>
public class GlassOsakeController : MonoBehaviour {

	//=============================================================================
	//	Const
	//=============================================================================
	private const int		GLASS_NUM			= 4;
	private const int		OSAKE_MAX			= 4;
	private readonly int[]	SOLVED_OSAKE		= { 3, 4, 1, 2 };

	//=============================================================================
	//	Private
	//=============================================================================
	private bool			m_OnInit;
	private GameObject[]	m_OsakeObj			= new GameObject[GLASS_NUM];
	private Vector3[]		m_OsakeFullScale	= new Vector3[GLASS_NUM];	// scale as placed = full

	private void Init()
	{
		if(m_OnInit) return;
		m_OnInit = true;
		for(int i = 0; i < GLASS_NUM; i++) {
			m_OsakeObj[i] = transform.Find("glass_osake/glass" + (i + 1) + "/osake").gameObject;
			m_OsakeFullScale[i] = m_OsakeObj[i].transform.localScale;
		}
	}

	/// <summary>
	/// shikake31Pass is not saved, so after a load the glasses are empty unless the lock is solved
	/// (event 31), when they show the solved amounts.
	/// </summary>
	public void InitSetGlassOsake()
	{
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE31] == Const.EventInfo.ON) {
			SetGlassOsake(SOLVED_OSAKE);
		} else {
			SetGlassOsake(ApplicationController.shikake31Pass);
		}
	}

	/// <summary>
	/// Redraws all four glasses: _osake[i] is the amount in glass i + 1. The drink is hidden when
	/// empty, otherwise its height is amount / 4 of full.
	/// </summary>
	public void SetGlassOsake(int[] _osake)
	{
		Init();
		for(int i = 0; i < GLASS_NUM; i++) {
			int amount = Mathf.Clamp(_osake[i], 0, OSAKE_MAX);
			Vector3 scale = m_OsakeFullScale[i];
			scale.y *= (float)amount / OSAKE_MAX;
			m_OsakeObj[i].transform.localScale = scale;
			m_OsakeObj[i].SetActive(amount > 0);
		}
	}
}

/*
 * Lifts a snow globe out of a table and sets the world's weather from ApplicationController.snow.
 * Start caches three children and their start positions, so InitSetSnowglobe and MoveUpSnowglobe
 * depend on it having run. MoveUpSnowglobe chains two DOTween stages, first the gates and then the
 * globe, and keeps the move button hidden until the caller's callback runs. DispSnow swaps pooled
 * effects, scene snow objects and emission colours to match the weather, then asks the
 * Snowman-tagged object to refresh.
 */
using UnityEngine;
using DG.Tweening;
using PathologicalGames;

public class SnowglobeController : MonoBehaviour
{
	public GameObject					m_EffWorldSnowHigashi;
	public GameObject					m_EffWorldSnowKita;
	public GameObject					m_EffWorldSnowLoft;
	public GameObject					m_EffWorldSnowStormHigashi;
	public GameObject					m_EffWorldSnowStormKita;
	public GameObject					m_EffWorldSnowStormLoft;

	public Renderer						m_Haikei1Renderer;
	public Renderer						m_Haikei3Renderer;
	public Renderer						m_GroundRenderer;
	
	/// <summary>
	/// The globe's raised local position, used by the lift tween and by InitSetSnowglobe when
	/// SHIKAKE38 is on.
	/// </summary>
	private Vector3						m_SnowglobeEndPos				= new Vector3(0f, 0.4f, 0f);

	private GameObject					m_TableGateLObj;
	private GameObject					m_TableGateRObj;
	private GameObject					m_SnowglobeObj;

	private Vector3						m_TableGateLStartPos;
	private Vector3						m_TableGateRStartPos;
	private Vector3						m_SnowglobeStartPos;
	private Vector3						m_TableGateLEndPos;
	private Vector3						m_TableGateREndPos;

	public delegate void		onMoveUpSnowglobeComplete();
	/// <summary>
	/// Holds the callback from the latest MoveUpSnowglobe call; it runs once the globe reaches
	/// m_SnowglobeEndPos.
	/// </summary>
	private onMoveUpSnowglobeComplete	m_MoveUpCallback;

	/// <summary>
	/// DispSnow sets these as emission on both backgrounds and the ground; heavier weather uses a
	/// darker value.
	/// </summary>
	private readonly Color				Const_HareColor					= new Color (0.34f,					// 85/255	=	0.33333			=	0.34f
		                                                                             0.34f,                // 85/255	=	0.33333			=	0.34f
		                                                                             0.34f);               // 85/255	=	0.33333			=	0.34f
	
	private readonly Color				Const_YukiColor					= new Color (0.1f,					// 25/255	=	0.09804			=	0.10f
		                                                                             0.1f,                 // 25/255	=	0.09804			=	0.10f
		                                                                             0.1f);                // 25/255	=	0.09804			=	0.10f
	
	private readonly Color				Const_HubukiColor				= new Color (0.05f,					// 12/255	=	0.04706			=	0.05f
		                                                                             0.05f,                // 12/255	=	0.04706			=	0.05f
		                                                                             0.05f);               // 12/255	=	0.04706			=	0.05f
	
	
	// Use this for initialization
	void Start ()
	{
		// The children are found by name, so they must exist under exactly these names.
		m_TableGateLObj = gameObject.transform.Find("table_gateL").gameObject;
		m_TableGateRObj = gameObject.transform.Find("table_gateR").gameObject;
		m_SnowglobeObj = gameObject.transform.Find("snowglobeGRP").gameObject;
		
		m_TableGateLStartPos = m_TableGateLObj.transform.localPosition;
		m_TableGateRStartPos = m_TableGateRObj.transform.localPosition;
		m_SnowglobeStartPos = m_SnowglobeObj.transform.localPosition;
		
		m_TableGateLEndPos = m_TableGateLStartPos;
		// The left gate ends 0.25 further along +x and the right gate 0.25 along -x from their
		// starts.
		m_TableGateLEndPos.x += 0.25f;
		
		m_TableGateREndPos = m_TableGateRStartPos;
		m_TableGateREndPos.x -= 0.25f;
	}
	
	/// <summary>
	/// Snaps without tweening to the lifted layout when SHIKAKE38 is on and to the start layout
	/// otherwise.
	/// </summary>
	public void InitSetSnowglobe()
	{
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE38] == Const.EventInfo.ON)
		{
			m_TableGateLObj.transform.localPosition = m_TableGateLEndPos;
			m_TableGateRObj.transform.localPosition = m_TableGateREndPos;
			m_SnowglobeObj.transform.localPosition = m_SnowglobeEndPos;
		}
		else
		{
			m_TableGateLObj.transform.localPosition = m_TableGateLStartPos;
			m_TableGateRObj.transform.localPosition = m_TableGateRStartPos;
			m_SnowglobeObj.transform.localPosition = m_SnowglobeStartPos;
		}
	}
	
	/// <summary>
	/// Rebuilds the weather from ApplicationController.snow. Everything is reset to clear first, so
	/// any value besides YUKI or ARASHI leaves the world clear.
	/// </summary>
	public void DispSnow()
	{
		// Clears the old weather first: EFFSnow-tagged objects go back to the Effect pool, all six
		// world effects are hidden and emission returns to the clear colour.
		GameObject[] _eff_snow_objects = GameObject.FindGameObjectsWithTag("EFFSnow");
		for(int _i = 0; _i < _eff_snow_objects.Length; _i++)
		{
			PoolManager.Pools["Effect"].Despawn(_eff_snow_objects[_i].transform);
		}
		
		m_EffWorldSnowKita.SetActive(false);
		m_EffWorldSnowHigashi.SetActive(false);
		m_EffWorldSnowLoft.SetActive(false);
		
		m_EffWorldSnowStormKita.SetActive(false);
		m_EffWorldSnowStormHigashi.SetActive(false);
		m_EffWorldSnowStormLoft.SetActive(false);
		
		m_Haikei1Renderer.material.SetColor("_EmissionColor", Const_HareColor);
		m_Haikei3Renderer.material.SetColor("_EmissionColor", Const_HareColor);
		m_GroundRenderer.material.SetColor("_EmissionColor", Const_HareColor);
		
		// Only YUKI and ARASHI add weather. Each spawns one pooled globe effect at a fixed pose,
		// shows its three world objects and darkens emission.
		switch(ApplicationController.snow)
		{
			case Const.Snow.YUKI:
				#region 雪を降らす
				
				Transform _eff_snow = PoolManager.Pools["Effect"].prefabs["EFF_Snowglobe_Snow"];
				PoolManager.Pools["Effect"].Spawn(_eff_snow, new Vector3(-0.0017f, 0.925f, -0.2421f), Quaternion.identity);

				m_EffWorldSnowKita.SetActive(true);
				m_EffWorldSnowHigashi.SetActive(true);
				m_EffWorldSnowLoft.SetActive(true);
				
				m_Haikei1Renderer.material.SetColor("_EmissionColor", Const_YukiColor);
				m_Haikei3Renderer.material.SetColor("_EmissionColor", Const_YukiColor);
				m_GroundRenderer.material.SetColor("_EmissionColor", Const_YukiColor);

				#endregion
				break;
			case Const.Snow.ARASHI:
				#region 吹雪を降らす
				
				Transform _eff_snowstorm = PoolManager.Pools["Effect"].prefabs["EFF_Snowglobe_SnowStorm"];
				PoolManager.Pools["Effect"].Spawn(_eff_snowstorm, new Vector3(-0.049f, 0.921f, -0.241f), Quaternion.Euler(new Vector3(4.135f, 5.443f, 16.832f)));

				m_EffWorldSnowStormKita.SetActive(true);
				m_EffWorldSnowStormHigashi.SetActive(true);
				m_EffWorldSnowStormLoft.SetActive(true);
				
				m_Haikei1Renderer.material.SetColor("_EmissionColor", Const_HubukiColor);
				m_Haikei3Renderer.material.SetColor("_EmissionColor", Const_HubukiColor);
				m_GroundRenderer.material.SetColor("_EmissionColor", Const_HubukiColor);

				#endregion
				break;
		}
		
		// Runs after every weather change, including a change to clear.
		GameObject.FindWithTag("Snowman").SendMessage("DispSnowman");
	}

	/// <summary>
	/// Join runs the right gate alongside the left, so both move for 0.5 s. Only the left tween's
	/// completion starts MoveSnowglobe, whose 0.75 s move makes the whole lift 1.25 s.
	/// </summary>
	public void MoveUpSnowglobe(onMoveUpSnowglobeComplete callback)
	{
		m_MoveUpCallback = callback;
		
		GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");

		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySnowGlobeSound");
		
		Sequence sequence = DOTween.Sequence();
		sequence.Append(m_TableGateLObj.transform.DOLocalMove(m_TableGateLEndPos,
		                                                      0.5f).OnComplete(() => { MoveSnowglobe(); } ));
		
		sequence.Join(m_TableGateRObj.transform.DOLocalMove(m_TableGateREndPos,
		                                                    0.5f));
	}
	
	private void MoveSnowglobe()
	{
		Sequence sequence = DOTween.Sequence();
		// The move button is shown before the callback runs, so the callback already sees it
		// visible.
		sequence.Append(m_SnowglobeObj.transform.DOLocalMove(m_SnowglobeEndPos,
		                                                     0.75f).OnComplete(() => { GameObject.FindWithTag("PanelWall").SendMessage("DispMoveButton"); m_MoveUpCallback(); } ));
	}
}

/*
 * Drives a character on two street screens through a sleep loop, waking on tap, trading the
 * selected coin for champagne, handing over the champagne, and later carrying and handing over
 * KIKORI2. Update calls every phase method each frame. Each one returns at once unless its m_On
 * flag is set, and most end by clearing their own flag and setting the next one when an Animation
 * clip stops, so the phases normally run one after another. m_NezumiStatus decides which taps are
 * accepted. Progress is saved as ApplicationController event flags and items, which SetNezumi
 * reads to rebuild the matching pose.
 */
using UnityEngine;
using DG.Tweening;

public class Nezumi : MonoBehaviour
{
	public GameObject		m_HanaChotinObj;
	public GameObject		m_CoinObj;
	public GameObject		m_ChampagneObj;
	public GameObject		m_KikoriObj;
	public Renderer			m_NezumiRenderer;
	public Texture			m_NezumiTex;
	public Texture			m_NezumiSleepTex;
	public GameObject		m_ShadowObj;

	private Vector3			m_ShadowStandPos;
	private Vector3			m_ShadowSleepPos;

	private Animation		m_NezumiAnime;
	private BoxCollider		m_NezumiCollider;

	/// <summary>
	/// One flag per phase; the matching Proc method does work only while its flag is true.
	/// </summary>
	private bool			m_OnOnakaFukuramu;
	private bool			m_OnOnakaHekomu;
	private bool			m_OnHanaChotinWareru;
	private bool			m_OnOkiteMiru;
	private bool			m_OnCoinMiseru;
	private bool			m_OnCoinUketoru;
	private bool			m_OnCoinShimau;
	private bool			m_OnOsakeDasu;
	private bool			m_OnMataNeru;
	
	/// <summary>
	/// TapNezumi ignores taps while the status is CHAMPAGNE_DASU or KIKORI_MOTTEKURU, the two
	/// values held while an animation is in progress.
	/// </summary>
	private int				m_NezumiStatus;
	private const int		NETERU				= 0;
	private const int		OKITA				= 1;
	private const int		CHAMPAGNE_DASU		= 2;
	private const int		CHAMPAGNE_WATASU	= 3;
	private const int		KIKORI_MOTTEKURU	= 4;
	private const int		KIKORI_WATASU		= 5;
	
	/// <summary>
	/// Shared by the breathing, HanaChotin, coin and champagne phases; each phase zeroes it when it
	/// begins, so two timed phases must not be active together.
	/// </summary>
	private float			m_Timer;
	private bool			m_OnSleepTimer;
	/// <summary>
	/// Counts up while awake; at 10 seconds the character goes back to sleep. SetStatusOkita starts
	/// it at 5, leaving 5 seconds.
	/// </summary>
	private float			m_SleepTimer;
	/// <summary>
	/// Counts finished OnakaFukuramu clips since NeruProc while HanaChotin is hidden; HanaChotin is
	/// shown once this reaches 2.
	/// </summary>
	private int				m_HanaChotinWaitCount;
	private bool			m_OnDouzo;
	
	// Use this for initialization
	void Start ()
	{
		m_NezumiAnime = GetComponent<Animation>();
		m_NezumiCollider = GetComponent<BoxCollider>();

		m_ShadowStandPos = m_ShadowObj.transform.localPosition;
		
		// The lying shadow is the standing one moved 0.05 back on local z.
		m_ShadowSleepPos = m_ShadowObj.transform.localPosition;
		m_ShadowSleepPos.z -= 0.05f;
	}
	
	/// <summary>
	/// Rebuilds the pose from saved progress after clearing every phase. The KIKORI2 hand-over
	/// takes precedence: SHIKAKE31 on with KIKORI2 not held places the character at x 0.7 holding
	/// KIKORI, which is where the KikoriDouzo tween ends. Otherwise SHIKAKE29 on and SHIKAKE30 off
	/// mean the coin was paid but the champagne not taken, so it stands holding full-size
	/// champagne. In every other case it sleeps.
	/// </summary>
	private void SetNezumi()
	{
		InitClearProc();

		if(ApplicationController.eventInfo[Const.Event.SHIKAKE31] == Const.EventInfo.ON &&
		   ApplicationController.itemInfo[Const.Item.KIKORI2] == Const.ItemInfo.NO_ITEM)
		{
			m_NezumiStatus = KIKORI_WATASU;
			m_KikoriObj.SetActive(true);
			gameObject.transform.localPosition = new Vector3(0.7f, 4.643f, 2.67f);

			// m_OnDouzo was just cleared, so KikoriDouzoProc stays idle and the status is set
			// directly instead.
			m_NezumiAnime.Play("Armature|Douzo");
			SetStandPosShadowAndCollider();

			return;
		}

		gameObject.transform.localPosition = new Vector3(1.512f, 4.646f, 2.745f);

		if(ApplicationController.eventInfo[Const.Event.SHIKAKE29] == Const.EventInfo.ON &&
		   ApplicationController.eventInfo[Const.Event.SHIKAKE30] == Const.EventInfo.OFF)
		{
			m_ChampagneObj.SetActive(true);
			m_ChampagneObj.transform.localScale = new Vector3(1f, 1f, 1f);

			m_NezumiAnime.Play("Armature|OsakeDasu");
			SetStandPosShadowAndCollider();

			m_NezumiStatus = CHAMPAGNE_WATASU;

			return;
		}

		NeruProc();
	}
	
	/// <summary>
	/// Stops every phase and hides all held props, so no earlier phase keeps animating after a
	/// reset.
	/// </summary>
	private void InitClearProc()
	{
		m_OnOnakaFukuramu		= false;
		m_OnOnakaHekomu			= false;
		m_OnHanaChotinWareru	= false;
		m_OnOkiteMiru			= false;
		m_OnCoinMiseru			= false;
		m_OnCoinUketoru			= false;
		m_OnCoinShimau			= false;
		m_OnOsakeDasu			= false;
		m_OnMataNeru			= false;
		m_OnDouzo				= false;
		
		m_HanaChotinObj.SetActive(false);
		m_CoinObj.SetActive(false);
		m_ChampagneObj.SetActive(false);
		m_KikoriObj.SetActive(false);
	}
	
	private void SetStandPosShadowAndCollider()
	{
		m_ShadowObj.transform.localPosition = m_ShadowStandPos;
		// The collider centre moves 0.1 on z between standing and lying, keeping the tap target in
		// step with the pose.
		m_NezumiCollider.center = new Vector3(0f, 0.05f, 0f);
	}
	
	private void SetSleepPosShadowAndCollider()
	{
		m_ShadowObj.transform.localPosition = m_ShadowSleepPos;
		m_NezumiCollider.center = new Vector3(0f, 0.05f, -0.1f);
	}

	/// <summary>
	/// Enters the sleep loop with the sleeping texture and a zeroed HanaChotin count.
	/// OnakaHekomuProc and OnakaFukuramuProc then hand off to each other each time a clip ends.
	/// </summary>
	private void NeruProc()
	{
		m_NezumiStatus = NETERU;
		m_NezumiRenderer.material.mainTexture = m_NezumiSleepTex;
		m_HanaChotinWaitCount = 0;

		SetSleepPosShadowAndCollider();

		m_NezumiAnime.Play("Armature|OnakaHekomu");
		StartOnakaHekomu();
	}
	
	private void StartOnakaHekomu()
	{
		if(CheckNeikiScreen())
		{
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayNezumiNeikiHakuSound");
		}

		m_Timer = 0f;
		m_OnOnakaHekomu = true;
	}

	/// <summary>
	/// True only when the character is on the side matching the current screen: x above 1.2 on
	/// MACHI_HIGASHI, below 1.2 on MACHI_KITA. The default spot, x 1.512, passes on MACHI_HIGASHI;
	/// the hand-over spot, x 0.7, passes on MACHI_KITA.
	/// </summary>
	private bool CheckNeikiScreen()
	{
		if(ApplicationController.nowScreenNo == Const.ScreenNo.MACHI_HIGASHI)
		{
			if(gameObject.transform.localPosition.x > 1.2f)
			{
				return true;
			}
		}

		if(ApplicationController.nowScreenNo == Const.ScreenNo.MACHI_KITA)
		{
			if(gameObject.transform.localPosition.x < 1.2f)
			{
				return true;
			}
		}
		
		return false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The ray from the main camera counts only its first hit, which must be tagged Nezumi
		// while one of the two street screens is shown.
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray = new Ray();
			RaycastHit hit = new RaycastHit();

			ray = Camera.main.ScreenPointToRay(Input.mousePosition);

			if(Physics.Raycast(ray.origin, ray.direction, out hit, Mathf.Infinity))
			{
				if(hit.collider.gameObject.CompareTag("Nezumi"))
				{
					if(ApplicationController.nowScreenNo == Const.ScreenNo.MACHI_HIGASHI ||
						ApplicationController.nowScreenNo == Const.ScreenNo.MACHI_KITA)
					{
						TapNezumi();
					}
				}
			}
		}

		// Order matters within a frame: a phase that finishes can start one listed below it in the
		// same frame. For example, CoinUketoruProc sets m_OnCoinMiseru and CoinMiseruProc runs
		// right after.
		OnakaFukuramuProc();
		OnakaHekomuProc();
		HanaChotinWareruProc();
		OkiteMiruProc();
		CoinUketoruProc();
		CoinMiseruProc();
		CoinShimauProc();
		OsakeDasuProc();

		if(m_OnSleepTimer)
		{
			m_SleepTimer += Time.deltaTime;

			// Reached 10 s after OkiteMiruProc or 5 s after SetStatusOkita; MataNeruProc then
			// waits for the MataNeru clip and calls NeruProc.
			if(m_SleepTimer >= 10f)
			{
				m_OnSleepTimer = false;
				m_NezumiAnime.Play("Armature|MataNeru");

				SetSleepPosShadowAndCollider();

				m_OnMataNeru = true;
			}
		}

		MataNeruProc();
		KikoriDouzoProc();
	}
	
	/// <summary>
	/// While HanaChotin is shown it shrinks from scale 2 to 0.5 at half speed, so the full lerp
	/// takes 2 s; Vector3.Lerp clamps t above 1. When the clip stops, the wait count rises only
	/// while HanaChotin is hidden, so HanaChotin appears at scale 0.5 after the second clip.
	/// Breathing then continues with OnakaHekomu.
	/// </summary>
	private void OnakaFukuramuProc()
	{
		if(!m_OnOnakaFukuramu)
		{
			return;
		}
		
		if(m_HanaChotinObj.activeSelf)
		{
			m_Timer += (Time.deltaTime * 0.5f);
			
			m_HanaChotinObj.transform.localScale = Vector3.Lerp(new Vector3(2f, 2f, 2f),
			                                                    new Vector3(0.5f, 0.5f, 0.5f),
			                                                    m_Timer);
			
			m_HanaChotinObj.transform.localPosition = Vector3.Lerp(new Vector3(0f, -0.0011f, 0.0019f),
			                                                       new Vector3(0f, -0.0012f, 0.0014f),
			                                                       m_Timer);
		}
		
		if(m_NezumiAnime.IsPlaying("Armature|OnakaFukuramu") == false)
		{
			m_OnOnakaFukuramu = false;
			m_NezumiAnime.Play("Armature|OnakaHekomu");
			
			if(m_HanaChotinObj.activeSelf == false)
			{
				m_HanaChotinWaitCount++;
				
				if(m_HanaChotinWaitCount >= 2)
				{
					m_HanaChotinObj.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
					m_HanaChotinObj.transform.localPosition = new Vector3(0f, -0.0012f, 0.0011f);
					
					m_HanaChotinObj.SetActive(true);
				}
			}
			
			StartOnakaHekomu();
		}
	}
	
	/// <summary>
	/// Mirrors OnakaFukuramuProc: HanaChotin grows from 0.5 to 2 over 2 s, and when the clip stops
	/// the Fukuramu phase starts with m_Timer at 0.
	/// </summary>
	private void OnakaHekomuProc()
	{
		if(!m_OnOnakaHekomu)
		{
			return;
		}
		
		if(m_HanaChotinObj.activeSelf)
		{
			m_Timer += (Time.deltaTime * 0.5f);
			
			m_HanaChotinObj.transform.localScale = Vector3.Lerp(new Vector3(0.5f, 0.5f, 0.5f),
			                                                    new Vector3(2f, 2f, 2f),
			                                                    m_Timer);

			m_HanaChotinObj.transform.localPosition = Vector3.Lerp(new Vector3(0f, -0.0012f, 0.0014f),
			                                                       new Vector3(0f, -0.0011f, 0.0019f),
			                                                       m_Timer);
		}
		
		if(m_NezumiAnime.IsPlaying("Armature|OnakaHekomu") == false)
		{
			m_OnOnakaHekomu = false;
			m_NezumiAnime.Play("Armature|OnakaFukuramu");

			if(CheckNeikiScreen())
			{
				GameObject.FindWithTag("AudioMixerController").SendMessage("PlayNezumiNeikiSuSound");
			}
			
			m_Timer = 0f;
			m_OnOnakaFukuramu = true;
		}
	}
	
	private void HanaChotinWareruProc()
	{
		if(!m_OnHanaChotinWareru)
		{
			return;
		}
		
		m_Timer += Time.deltaTime;
		
		// One second after the wake tap, cross-fades into OkiteMiru.
		if(m_Timer >= 1.0f)
		{
			m_OnHanaChotinWareru = false;
			m_NezumiAnime.CrossFade("Armature|OkiteMiru");
			m_OnOkiteMiru = true;
		}
	}
	
	private void OkiteMiruProc()
	{
		if(!m_OnOkiteMiru)
		{
			return;
		}
		
		// When OkiteMiru ends the character is OKITA, and the 10 s sleep countdown starts from 0.
		if(m_NezumiAnime.IsPlaying("Armature|OkiteMiru") == false)
		{
			m_OnOkiteMiru = false;
			m_NezumiStatus = OKITA;

			m_SleepTimer = 0f;
			m_OnSleepTimer = true;
		}
	}
	
	private void CoinUketoruProc()
	{
		if(!m_OnCoinUketoru)
		{
			return;
		}
		
		m_Timer += Time.deltaTime;
		
		// The shadow slides from lying to standing only during the first second; once the clip
		// ends it snaps to standing.
		if (m_Timer < 1f)
		{
			m_ShadowObj.transform.localPosition = Vector3.Lerp(m_ShadowSleepPos, m_ShadowStandPos, m_Timer);
		}

		// When the clip ends, the coin appears at full size and a 2 s display starts.
		if(m_NezumiAnime.IsPlaying("Armature|CoinUketoru") == false)
		{
			m_OnCoinUketoru = false;
			m_CoinObj.SetActive(true);
			m_CoinObj.transform.localScale = new Vector3(1f, 1f, 1f);

			SetStandPosShadowAndCollider();

			m_Timer = 0f;
			m_OnCoinMiseru = true;
		}
	}
	
	private void CoinMiseruProc()
	{
		if(!m_OnCoinMiseru)
		{
			return;
		}
		
		m_Timer += Time.deltaTime;
		
		if(m_Timer > 2f)
		{
			m_OnCoinMiseru = false;
			m_NezumiAnime.Play("Armature|CoinShimau");
			m_Timer = 0f;
			m_OnCoinShimau = true;
		}
	}
	
	private void CoinShimauProc()
	{
		if(!m_OnCoinShimau)
		{
			return;
		}
		
		m_Timer += Time.deltaTime;
		// The coin shrinks from 1 to 0.1 over 1 s of this phase.
		m_CoinObj.transform.localScale = Vector3.Lerp(new Vector3(1f, 1f, 1f),
		                                              new Vector3(0.1f, 0.1f, 0.1f),
		                                              m_Timer);
		
		// When CoinShimau ends, the coin is swapped for champagne at scale 0.1, which
		// OsakeDasuProc grows back to 1.
		if(m_NezumiAnime.IsPlaying("Armature|CoinShimau") == false)
		{
			m_OnCoinShimau = false;
			m_CoinObj.SetActive(false);
			m_ChampagneObj.SetActive(true);
			m_ChampagneObj.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
			m_NezumiAnime.Play("Armature|OsakeDasu");
			m_Timer = 0f;
			m_OnOsakeDasu = true;
		}
	}

	private void OsakeDasuProc()
	{
		if(!m_OnOsakeDasu)
		{
			return;
		}
		
		m_Timer += Time.deltaTime;
		
		m_ChampagneObj.transform.localScale = Vector3.Lerp(new Vector3(0.1f, 0.1f, 0.1f),
		                                                   new Vector3(1f, 1f, 1f),
		                                                   m_Timer);
		
		if(m_NezumiAnime.IsPlaying("Armature|OsakeDasu") == false)
		{
			m_OnOsakeDasu = false;
			// Forcing scale 1 covers a clip that ends before m_Timer reaches 1, where the lerp
			// would stop short.
			m_ChampagneObj.transform.localScale = new Vector3(1f, 1f, 1f);
	
			m_NezumiStatus = CHAMPAGNE_WATASU;

			// Shows the move button again, which was hidden at the coin tap.
			GameObject.FindWithTag("PanelWall").SendMessage("DispMoveButton");
		}
	}
	
	private void MataNeruProc()
	{
		if(!m_OnMataNeru)
		{
			return;
		}
		
		if(m_NezumiAnime.IsPlaying("Armature|MataNeru") == false)
		{
			m_OnMataNeru = false;
			NeruProc();
		}
	}
	
	private void KikoriDouzoProc()
	{
		if(!m_OnDouzo)
		{
			return;
		}
		
		// When Douzo ends, KIKORI2 can be taken and the move button hidden by KikoriDouzo returns.
		if(m_NezumiAnime.IsPlaying("Armature|Douzo") == false)
		{
			m_OnDouzo = false;

			m_NezumiStatus = KIKORI_WATASU;

			GameObject.FindWithTag("PanelWall").SendMessage("DispMoveButton");
		}
	}

	/// <summary>
	/// The status branches are checked in sequence, and later ones see any status an earlier one
	/// set. OKITA is tested before CHAMPAGNE_WATASU and KIKORI_WATASU, so taking an item, which
	/// sets OKITA, cannot also start the coin trade on the same tap.
	/// </summary>
	private void TapNezumi()
	{
		if(m_NezumiStatus == CHAMPAGNE_DASU ||
			m_NezumiStatus == KIKORI_MOTTEKURU)
		{
			return;
		}

		// Taps during wake-up and fall-asleep animations are ignored, so those phases never
		// overlap.
		if(m_OnHanaChotinWareru ||
			m_OnOkiteMiru ||
			m_OnMataNeru)
		{
			return;
		}

		if(m_NezumiStatus == NETERU)
		{
			// The sound needs HanaChotin to be shown; the wake-up runs either way.
			if(m_HanaChotinObj.activeSelf)
			{
				GameObject.FindWithTag("AudioMixerController").SendMessage("PlayNezumiPachinSound");
			}
			
			StopSleep();
			m_Timer = 0f;
			m_OnHanaChotinWareru = true;
		}
		
		if(m_NezumiStatus == OKITA)
		{
			// The trade needs the coin as the selected item. SHIKAKE29 is saved at once, so
			// SetNezumi restores the champagne pose if the screen is left midway.
			if(ApplicationController.itemInfo[Const.Item.COIN] != Const.ItemInfo.SELECT_ITEM)
			{
				return;
			}
			
			m_NezumiStatus = CHAMPAGNE_DASU;
			ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE29);
			GameObject.FindWithTag("GameController").SendMessage("DeleteItem", Const.Item.COIN);
			
			// Stopped so MataNeru cannot start during the trade.
			m_OnSleepTimer = false;
			
			m_NezumiAnime.Play("Armature|CoinUketoru");

			GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");
			
			m_Timer = 0f;
			m_OnCoinUketoru = true;
		}
		
		if(m_NezumiStatus == CHAMPAGNE_WATASU)
		{
			// Only when CHAMPAGNE is not already held; saving SHIKAKE30 stops SetNezumi from
			// showing it again.
			if(ApplicationController.itemInfo[Const.Item.CHAMPAGNE] != Const.ItemInfo.NO_ITEM)
			{
				return;
			}

			ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE30);
			m_ChampagneObj.SetActive(false);
			GameObject.FindWithTag("GameController").SendMessage("GetItem", Const.Item.CHAMPAGNE);

			SetStatusOkita();
		}
		
		if(m_NezumiStatus == KIKORI_WATASU)
		{
			if(ApplicationController.itemInfo[Const.Item.KIKORI2] != Const.ItemInfo.NO_ITEM)
			{
				return;
			}
			
			ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE45);
			m_KikoriObj.SetActive(false);
			GameObject.FindWithTag("GameController").SendMessage("GetItem", Const.Item.KIKORI2);
			
			SetStatusOkita();
		}
	}
	
	private void SetStatusOkita()
	{
		m_NezumiStatus = OKITA;
		// Starting at 5 of the 10 s threshold makes it sleep 5 s after an item is taken, half the
		// wait after waking.
		m_SleepTimer = 5f;
		m_OnSleepTimer = true;
	}
	
	/// <summary>
	/// Ends the breathing loop and HanaChotin and restores the awake texture; status and sleep
	/// timer are left unchanged.
	/// </summary>
	private void StopSleep()
	{
		m_OnOnakaFukuramu = false;
		m_OnOnakaHekomu = false;
		
		m_NezumiRenderer.material.mainTexture = m_NezumiTex;
		
		m_HanaChotinObj.SetActive(false);
	}
	
	/// <summary>
	/// Starts the KIKORI2 delivery with taps ignored under KIKORI_MOTTEKURU. The character appears
	/// at x 1.512 holding KIKORI, and a DOTween move carries it to x 0.7 over 3 s. The completion
	/// callback cross-fades to Douzo and sets m_OnDouzo, and KikoriDouzoProc then waits for that
	/// clip before allowing the hand-over.
	/// </summary>
	private void KikoriDouzo()
	{
		m_NezumiStatus = KIKORI_MOTTEKURU;
		GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");
		
		StopSleep();
		// As in the coin trade: an awake mouse must not fall asleep holding the figure.
		m_OnSleepTimer = false;
		
		m_KikoriObj.SetActive(true);
		gameObject.transform.localPosition = new Vector3(1.512f, 4.643f, 2.67f);
		
		m_NezumiAnime.Play("Armature|Mottekuru");

		SetStandPosShadowAndCollider();
		
		Sequence sequence = DOTween.Sequence();
		sequence.Append(gameObject.transform.DOLocalMove(new Vector3(0.7f, 4.643f, 2.67f),
		                                                 3f).OnComplete(() => {
			m_NezumiAnime.CrossFade("Armature|Douzo");
			m_OnDouzo = true; 
		} ));
	}
}

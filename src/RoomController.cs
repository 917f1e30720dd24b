/*
 * Drives the room's props from saved progress and plays their opening animations. Start finds
 * child objects by name or path and records their rest poses, the Set methods then pose or show
 * each prop from ApplicationController.eventInfo and itemInfo without animating, and the Open
 * methods animate cabinets, a lid, a door and a gate. Most openings set a flag that Update polls
 * against the shared m_Timer, while the gate uses a DOTween sequence. The PanelWall object's move
 * buttons are hidden when an opening starts and shown again when it ends, after which the caller's
 * callback runs.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class RoomController : MonoBehaviour {

	/// <summary>
	/// Left and right doors of cabinet A, plus the _GRID objects whose positions act as their
	/// pivots in Update; the BK fields keep each door's rest pose from Start so CloseTanaTobira can
	/// restore it.
	/// </summary>
	private GameObject m_TanaATobiraLeftObj;
	private GameObject m_TanaAGridLeftObj;
	private GameObject m_TanaATobiraRightObj;
	private GameObject m_TanaAGridRightObj;
	private Vector3 m_TanaALeftPosBK;
	private Quaternion m_TanaALeftRotationBK;
	private Vector3 m_TanaARightPosBK;
	private Quaternion m_TanaARightRotationBK;
	public delegate void onOpenTanaATobiraComplete();
	private onOpenTanaATobiraComplete m_OpenTanaATobiraCallback;
	/// <summary>
	/// Same set for cabinet B, used by the B branch of Update and restored by CloseTanaTobira
	/// together with cabinet A.
	/// </summary>
	private GameObject m_TanaBTobiraLeftObj;
	private GameObject m_TanaBGridLeftObj;
	private GameObject m_TanaBTobiraRightObj;
	private GameObject m_TanaBGridRightObj;
	private Vector3 m_TanaBLeftPosBK;
	private Quaternion m_TanaBLeftRotationBK;
	private Vector3 m_TanaBRightPosBK;
	private Quaternion m_TanaBRightRotationBK;
	public delegate void onOpenTanaBTobiraComplete();
	private onOpenTanaBTobiraComplete m_OpenTanaBTobiraCallback;

	/// <summary>
	/// Run flags polled in Update; each is set by its Open method and cleared once m_Timer reaches
	/// that animation's end time.
	/// </summary>
	private bool m_OnTanaATobiraOpen;
	private bool m_OnTanaBTobiraOpen;

	private GameObject m_KeisanDrum1Obj;
	private GameObject m_KeisanDrum2Obj;
	private GameObject m_DanroParts1Obj;
	private GameObject m_DanroParts2Obj;
	private GameObject m_DanroParts3Obj;
	private GameObject m_DanroParts4Obj;
	private GameObject m_HintPizaObj;
	private GameObject m_HashigoNobitaObj;
	private GameObject m_HashigoTijindaObj;
	private GameObject m_MadonokiObj;
	private GameObject m_MadonokiCutObj;
	private GameObject m_ShashintateObj;
	private GameObject m_ShashintateNejiObj;
	private GameObject m_ShashintateBunkaiObj;
	private GameObject m_ShashintateBunkaiNejiObj;
	private GameObject m_MoguraTatakiGateObj;
	private GameObject m_MoguraTatakiIdodaiObj;

	/// <summary>
	/// Rest positions are read in Start, and the open positions are those same points moved by
	/// fixed offsets, so both pairs follow wherever the objects sit in the scene.
	/// </summary>
	private Vector3 m_MoguraTatakiGateClosePos;
	private Vector3 m_MoguraTatakiIdodaiClosePos;
	private Vector3 m_MoguraTatakiGateOpenPos;
	private Vector3 m_MoguraTatakiIdodaiOpenPos;
	/// <summary>
	/// Callback for OpenMoguraTatakiGate; it is captured by the tween's completion closure rather
	/// than stored in a field.
	/// </summary>
	public delegate void onOpenMoguraTatakiGateComplete();

	private GameObject m_DoorFutaObj;
	private GameObject m_DoorFutaGridObj;
	private Vector3 m_DoorFutaClosePos;
	private Vector3 m_DoorFutaCloseRotate;
	/// <summary>
	/// Fixed local pose of the lid when open, used by SetDoorFuta to jump straight to the end
	/// state.
	/// </summary>
	private Vector3 m_DoorFutaOpenPos = new Vector3(2.4f, 0.7f, 3.92f);
	private Vector3 m_DoorFutaOpenRotate = new Vector3(144.26f, 0.0f, 0.0f);
	private bool m_OnDoorFutaOpen;
	public delegate void onOpenDoorFutaComplete();
	private onOpenDoorFutaComplete m_OpenDoorFutaCallback;

	private GameObject m_DoorObj;
	private GameObject m_DoorGridObj;
	/// <summary>
	/// Door rest pose from Start; SetDoor always returns the door to this pose whatever the flags
	/// say.
	/// </summary>
	private Vector3 m_DoorClosePos;
	private Vector3 m_DoorCloseRotate;
	private bool m_OnDoorOpen;
	public delegate void onOpenDoorComplete();
	private onOpenDoorComplete m_OpenDoorCallback;

	/// <summary>
	/// Four pieces whose rotations SetPiza sets from the SHIKAKE14 flag.
	/// </summary>
	private GameObject[] m_PizaObj = new GameObject[4];

	/// <summary>
	/// Elapsed time shared by all four polled animations; each Open method zeroes it, so starting
	/// one while another runs also restarts the other's count.
	/// </summary>
	private float m_Timer;

	/// <summary>
	/// Slot i holds the scene object for item i and is matched by index against
	/// ApplicationController.itemInfo; empty slots are allowed and skipped.
	/// </summary>
	public GameObject[] m_ItemObj = new GameObject[20];

	// Use this for initialization
	void Start () {
		// Lookups use child names and paths under this object; a missing child makes .gameObject
		// throw, so every name here must exist in the hierarchy.
		m_TanaATobiraLeftObj = gameObject.transform.Find("tanaAtobiraL").gameObject;
		m_TanaAGridLeftObj = gameObject.transform.Find("tanaAtobiraL_GRID").gameObject;
		m_TanaATobiraRightObj = gameObject.transform.Find("tanaAtobiraR").gameObject;
		m_TanaAGridRightObj = gameObject.transform.Find("tanaAtobiraR_GRID").gameObject;

		m_TanaBTobiraLeftObj = gameObject.transform.Find("tanaBtobiraL").gameObject;
		m_TanaBGridLeftObj = gameObject.transform.Find("tanaBtobiraL_GRID").gameObject;
		m_TanaBTobiraRightObj = gameObject.transform.Find("tanaBtobiraR").gameObject;
		m_TanaBGridRightObj = gameObject.transform.Find("tanaBtobiraR_GRID").gameObject;

		// Rest poses are read before any animation runs, so CloseTanaTobira can undo the position
		// and rotation changes that RotateAround builds up.
		m_TanaALeftPosBK = m_TanaATobiraLeftObj.transform.localPosition;
		m_TanaALeftRotationBK = m_TanaATobiraLeftObj.transform.localRotation;
		m_TanaARightPosBK = m_TanaATobiraRightObj.transform.localPosition;
		m_TanaARightRotationBK = m_TanaATobiraRightObj.transform.localRotation;

		m_TanaBLeftPosBK = m_TanaBTobiraLeftObj.transform.localPosition;
		m_TanaBLeftRotationBK = m_TanaBTobiraLeftObj.transform.localRotation;
		m_TanaBRightPosBK = m_TanaBTobiraRightObj.transform.localPosition;
		m_TanaBRightRotationBK = m_TanaBTobiraRightObj.transform.localRotation;

		m_HintPizaObj = gameObject.transform.Find("hint_piza").gameObject;

		m_KeisanDrum1Obj = gameObject.transform.Find("shikake_keisan_drum2retsu").gameObject;
		m_KeisanDrum2Obj = gameObject.transform.Find("shikake_keisan_drum3retsu").gameObject;
		m_DanroParts1Obj = gameObject.transform.Find("item_set_danro_parts1").gameObject;
		m_DanroParts2Obj = gameObject.transform.Find("item_set_danro_parts2").gameObject;
		m_DanroParts3Obj = gameObject.transform.Find("item_set_danro_parts3").gameObject;
		m_DanroParts4Obj = gameObject.transform.Find("item_set_danro_parts4").gameObject;
		m_HashigoNobitaObj = gameObject.transform.Find("hashigo_nobita").gameObject;
		m_HashigoTijindaObj = gameObject.transform.Find("hashigo_tijinda").gameObject;
		m_MadonokiObj = gameObject.transform.Find("LoftUnBake/madonoki").gameObject;
		m_MadonokiCutObj = gameObject.transform.Find("LoftUnBake/madonoki_cut").gameObject;
		m_DoorFutaObj = gameObject.transform.Find("door/door_key").gameObject;
		m_DoorFutaGridObj = gameObject.transform.Find("door_key_GRID").gameObject;
		// The lid's closed pose comes from the scene, while its open pose is the fixed pair set in
		// the field initializers.
		m_DoorFutaClosePos = m_DoorFutaObj.transform.localPosition; 
		m_DoorFutaCloseRotate = m_DoorFutaObj.transform.localRotation.eulerAngles;

		m_DoorObj = gameObject.transform.Find("door").gameObject;
		m_DoorGridObj = gameObject.transform.Find("door_GRID").gameObject;
		m_DoorClosePos = m_DoorObj.transform.localPosition;
		m_DoorCloseRotate = m_DoorObj.transform.localRotation.eulerAngles;
		
		m_ShashintateObj = gameObject.transform.Find("shashintateGRP").gameObject;
		m_ShashintateNejiObj = gameObject.transform.Find("shashintate_neji").gameObject;
		m_ShashintateBunkaiObj = gameObject.transform.Find("shashintate_bunkai").gameObject;
		m_ShashintateBunkaiNejiObj = gameObject.transform.Find("shashintate_bunkai_neji").gameObject;

		m_PizaObj[0] = gameObject.transform.Find("piza1").gameObject;
		m_PizaObj[1] = gameObject.transform.Find("piza2").gameObject;
		m_PizaObj[2] = gameObject.transform.Find("piza3").gameObject;
		m_PizaObj[3] = gameObject.transform.Find("piza4").gameObject;

		// Example: a gate at local z 1.0 opens to z 1.2, and the base at y 0.5 rises to 0.615.
		m_MoguraTatakiGateObj = gameObject.transform.Find("LoftUnBake/mogura_tataki_gate").gameObject;
		m_MoguraTatakiIdodaiObj = gameObject.transform.Find("LoftUnBake/mogura_tataki_idodaiGRP").gameObject;
		m_MoguraTatakiGateClosePos = m_MoguraTatakiGateObj.transform.localPosition; 
		m_MoguraTatakiGateOpenPos = m_MoguraTatakiGateObj.transform.localPosition; 
		m_MoguraTatakiGateOpenPos.z += 0.2f;
		m_MoguraTatakiIdodaiClosePos = m_MoguraTatakiIdodaiObj.transform.localPosition; 
		m_MoguraTatakiIdodaiOpenPos = m_MoguraTatakiIdodaiObj.transform.localPosition; 
		m_MoguraTatakiIdodaiOpenPos.y += 0.115f;
	}
	
	// Update is called once per frame
	void Update () {
		// Cabinet A swing: both doors turn 110 * 1.5 = 165 degrees per second in opposite
		// directions about their pivots; the turn happens before the time check, so after 0.75 s
		// each has turned at least about 124 degrees.
		if(m_OnTanaATobiraOpen == true)
		{
			m_Timer += Time.deltaTime;
			m_TanaATobiraLeftObj.transform.RotateAround(m_TanaAGridLeftObj.transform.localPosition, transform.up, 110.0f * Time.deltaTime * 1.5f);
			m_TanaATobiraRightObj.transform.RotateAround(m_TanaAGridRightObj.transform.localPosition, -transform.up, 110.0f * Time.deltaTime * 1.5f);
			if(m_Timer >= 0.75f)
			{
				// The flag is cleared first so rotation stops from the next frame; the move
				// buttons then return and the caller's callback runs.
				m_OnTanaATobiraOpen = false;
				GameObject.FindWithTag("PanelWall").SendMessage("DispMoveButton");
				m_OpenTanaATobiraCallback();
			}
		}
		// Cabinet B uses the same speed and the same 0.75 s end as cabinet A.
		if(m_OnTanaBTobiraOpen == true)
		{
			m_Timer += Time.deltaTime;
			m_TanaBTobiraLeftObj.transform.RotateAround(m_TanaBGridLeftObj.transform.localPosition, transform.up, 110.0f * Time.deltaTime * 1.5f);
			m_TanaBTobiraRightObj.transform.RotateAround(m_TanaBGridRightObj.transform.localPosition, -transform.up, 110.0f * Time.deltaTime * 1.5f);
			if(m_Timer >= 0.75f)
			{
				m_OnTanaBTobiraOpen = false;
				GameObject.FindWithTag("PanelWall").SendMessage("DispMoveButton");
				m_OpenTanaBTobiraCallback();
			}
		}
		// The lid turns about the negated right axis at 165 degrees per second and stops once 0.75
		// s have passed.
		if(m_OnDoorFutaOpen == true)
		{
			m_Timer += Time.deltaTime;
			m_DoorFutaObj.transform.RotateAround(m_DoorFutaGridObj.transform.localPosition, -transform.right, 110.0f * Time.deltaTime * 1.5f);
			if(m_Timer >= 0.75f)
			{
				m_OnDoorFutaOpen = false;
				GameObject.FindWithTag("PanelWall").SendMessage("DispMoveButton");
				m_OpenDoorFutaCallback();
			}
		}
		// The door turns 80 degrees per second for 1.5 s, about 120 degrees, matching the 1.5 s
		// camera move in CoZoomupKuma; this branch does not restore the move buttons.
		if(m_OnDoorOpen == true)
		{
			m_Timer += Time.deltaTime;
			m_DoorObj.transform.RotateAround(m_DoorGridObj.transform.localPosition, -transform.up, 80.0f * Time.deltaTime);
			if(m_Timer >= 1.5f)
			{
				m_OnDoorOpen = false;
				m_OpenDoorCallback();
			}
		}
	}

	private void SetTitle()
	{
	}

	/// <summary>
	/// Rebuilds the whole room from saved progress: each step reads eventInfo or itemInfo and sets
	/// visibility or pose directly, so it can run at any time without replaying animations. Some
	/// steps go to sibling components on this object and to the Nezumi-tagged object.
	/// </summary>
	private void SetRoom()
	{
		SetItem();
		SetDanroFire();
		SnowglobeController snowglobe_controller = gameObject.GetComponent<SnowglobeController>();
		snowglobe_controller.InitSetSnowglobe();
		snowglobe_controller.DispSnow();
		SetDanroRengaParts();
		SetKeisanDrum();
		HidokeiController hidokei_controller = gameObject.GetComponent<HidokeiController>();
		hidokei_controller.InitSetHidokei();
		SetHashigo();
		SetMadonoIta();
		GlassOsakeController glass_osake_controller = gameObject.GetComponent<GlassOsakeController>();
		glass_osake_controller.InitSetGlassOsake();
		GameObject.FindWithTag("Nezumi").SendMessage("SetNezumi");
		KikoriController kikori_controller = gameObject.GetComponent<KikoriController>();
		kikori_controller.InitSetKikori();
		SetDoorFuta();
		SetDoor();
		SetShashintate();
		SetPiza();
		SetMoguraTataki();
	}

	private void SetItem()
	{
		for (int i = 0; i < m_ItemObj.Length; i++)
		{
			if (m_ItemObj[i] == null)
			{
				continue;
			}

			// An item object is shown only while its state is NO_ITEM and hidden for any other
			// state; itemInfo must have at least m_ItemObj.Length entries.
			if (ApplicationController.itemInfo[i] == Const.ItemInfo.NO_ITEM)
			{
				m_ItemObj[i].SetActive(true);
			}
			else
			{
				m_ItemObj[i].SetActive(false);
			}
		}
	}

	/// <summary>
	/// Matches the fire effect and hint to SHIKAKE12: when it is off, every EFFFire-tagged object
	/// goes back to the Effect pool, and when it is on, one EFF_Fire is spawned at a fixed
	/// position. Screen113 also reaches this private method by name through SendMessage right after
	/// saving the flag.
	/// </summary>
	private void SetDanroFire()
	{
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE12] == Const.EventInfo.OFF)
		{
			GameObject[] fireObj = GameObject.FindGameObjectsWithTag("EFFFire");
			for(int i = 0; i < fireObj.Length; ++i)
			{
				PathologicalGames.PoolManager.Pools["Effect"].Despawn(fireObj[i].transform);
			}
			m_HintPizaObj.SetActive(false);
		}
		else
		{
			Transform effectTransform = PathologicalGames.PoolManager.Pools["Effect"].prefabs["EFF_Fire"];
			PathologicalGames.PoolManager.Pools["Effect"].Spawn(effectTransform, new Vector3(-4.774f, 0.398f, -3.279f), Quaternion.identity);
			m_HintPizaObj.SetActive(true);
		}
	}

	private void SetDanroRengaParts()
	{
		// Each fireplace part is shown only when its item is in the DELETE_ITEM state; any other
		// state hides it.
		if(ApplicationController.itemInfo[Const.Item.PARTS1] == Const.ItemInfo.DELETE_ITEM)
		{
			m_DanroParts1Obj.SetActive(true);
		}
		else
		{
			m_DanroParts1Obj.SetActive(false);
		}
		if(ApplicationController.itemInfo[Const.Item.PARTS2] == Const.ItemInfo.DELETE_ITEM)
		{
			m_DanroParts2Obj.SetActive(true);
		}
		else
		{
			m_DanroParts2Obj.SetActive(false);
		}
		if(ApplicationController.itemInfo[Const.Item.PARTS3] == Const.ItemInfo.DELETE_ITEM)
		{
			m_DanroParts3Obj.SetActive(true);
		}
		else
		{
			m_DanroParts3Obj.SetActive(false);
		}
		if(ApplicationController.itemInfo[Const.Item.PARTS4] == Const.ItemInfo.DELETE_ITEM)
		{
			m_DanroParts4Obj.SetActive(true);
		}
		else
		{
			m_DanroParts4Obj.SetActive(false);
		}
	}

	private void SetKeisanDrum()
	{
		// With SHIKAKE1 off the two drums get fixed start angles of -198 and 54 degrees about x;
		// with it on, both are set to -90.
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE1] == Const.EventInfo.OFF)
		{
			m_KeisanDrum1Obj.transform.localRotation = Quaternion.Euler(new Vector3(-198.0f, 0.0f, 0.0f));
			m_KeisanDrum2Obj.transform.localRotation = Quaternion.Euler(new Vector3(  54.0f, 0.0f, 0.0f));
		}
		else
		{
			m_KeisanDrum1Obj.transform.localRotation = Quaternion.Euler(new Vector3(-90.0f, 0.0f, 0.0f));
			m_KeisanDrum2Obj.transform.localRotation = Quaternion.Euler(new Vector3(-90.0f, 0.0f, 0.0f));
		}
	}

	private void SetHashigo()
	{
		// Exactly one of the two ladder models is active, chosen by SHIKAKE20.
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE20] == Const.EventInfo.OFF)
		{
			m_HashigoTijindaObj.SetActive(true);
			m_HashigoNobitaObj.SetActive(false);
		}
		else
		{
			m_HashigoTijindaObj.SetActive(false);
			m_HashigoNobitaObj.SetActive(true);
		}
	}

	private void SetMadonoIta()
	{
		// Exactly one of the two window models is active, chosen by SHIKAKE27.
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE27] == Const.EventInfo.OFF)
		{
			m_MadonokiObj.SetActive(true);
			m_MadonokiCutObj.SetActive(false);
		}
		else
		{
			m_MadonokiObj.SetActive(false);
			m_MadonokiCutObj.SetActive(true);
		}
	}

	private void SetDoorFuta()
	{
		// Snaps the lid to its captured closed pose or to the fixed open pose according to
		// SHIKAKE36, without animating.
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE36] == Const.EventInfo.OFF)
		{
			m_DoorFutaObj.transform.localPosition = m_DoorFutaClosePos;
			m_DoorFutaObj.transform.localRotation = Quaternion.Euler(m_DoorFutaCloseRotate);
		}
		else
		{
			m_DoorFutaObj.transform.localPosition = m_DoorFutaOpenPos;
			m_DoorFutaObj.transform.localRotation = Quaternion.Euler(m_DoorFutaOpenRotate);
		}
	}

	private void SetDoor()
	{
		m_DoorObj.transform.localPosition = m_DoorClosePos;
		m_DoorObj.transform.localRotation = Quaternion.Euler(m_DoorCloseRotate);
	}

	private void SetShashintate()
	{
		// With SHIKAKE2 off the assembled frame and its screw show. With it on, the loose screw
		// shows, and the frame stays assembled only while the SHASHIN item is still NO_ITEM;
		// otherwise the taken-apart model replaces it.
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE2] == Const.EventInfo.OFF)
		{
			m_ShashintateObj.SetActive(true);
			m_ShashintateNejiObj.SetActive(true);
			m_ShashintateBunkaiObj.SetActive(false);
			m_ShashintateBunkaiNejiObj.SetActive(false);
		}
		else
		{
			m_ShashintateNejiObj.SetActive(false);
			m_ShashintateBunkaiNejiObj.SetActive(true);
			if(ApplicationController.itemInfo[Const.Item.SHASHIN] == Const.ItemInfo.NO_ITEM)
			{
				m_ShashintateObj.SetActive(true);
				m_ShashintateBunkaiObj.SetActive(false);
			}
			else
			{
				m_ShashintateObj.SetActive(false);
				m_ShashintateBunkaiObj.SetActive(true);
			}
		}
	}

	private void SetPiza()
	{
		// With SHIKAKE14 off all four pieces share the base -90 degree x rotation; with it on they
		// get fixed z turns of -90, 90, -45 and 180 degrees.
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE14] == Const.EventInfo.OFF)
		{
			for(int i = 0; i < m_PizaObj.Length; ++i)
			{
				m_PizaObj[i].transform.localRotation = Quaternion.Euler(new Vector3(-90.0f, 0.0f, 0.0f));
			}
		}
		else
		{
			m_PizaObj[0].transform.localRotation = Quaternion.Euler(new Vector3(-90.0f, 0.0f, -90.0f));
			m_PizaObj[1].transform.localRotation = Quaternion.Euler(new Vector3(-90.0f, 0.0f, 90.0f));
			m_PizaObj[2].transform.localRotation = Quaternion.Euler(new Vector3(-90.0f, 0.0f, -45.0f));
			m_PizaObj[3].transform.localRotation = Quaternion.Euler(new Vector3(-90.0f, 0.0f, 180.0f));
		}
	}

	private void SetMoguraTataki()
	{
		// Snaps the gate and base to the rest or open positions from Start according to SHIKAKE41.
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE41] == Const.EventInfo.OFF)
		{
			m_MoguraTatakiGateObj.transform.localPosition = m_MoguraTatakiGateClosePos;
			m_MoguraTatakiIdodaiObj.transform.localPosition = m_MoguraTatakiIdodaiClosePos;
		}
		else
		{
			m_MoguraTatakiGateObj.transform.localPosition = m_MoguraTatakiGateOpenPos;
			m_MoguraTatakiIdodaiObj.transform.localPosition = m_MoguraTatakiIdodaiOpenPos;
		}
	}

	private void UnDispItemObj(int _itemNo)
	{
		// Null slots are ignored, but an index outside 0 to 19 throws.
		if(m_ItemObj[_itemNo] == null)
		{
			return;
		}
		m_ItemObj[_itemNo].SetActive(false);
	}

	/// <summary>
	/// Starts the cabinet A swing: it hides the move buttons, plays the sound, stores the callback
	/// and zeroes the shared timer; Update does the rest and calls the callback when the swing
	/// ends.
	/// </summary>
	public void OpenTanaATobira(onOpenTanaATobiraComplete callback)
	{
		GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHirakidoSound");
		m_OpenTanaATobiraCallback = callback;
		m_Timer = 0.0f;
		m_OnTanaATobiraOpen = true;
	}

	/// <summary>
	/// Snaps the doors of both cabinets back to the poses saved in Start, undoing any swing at
	/// once.
	/// </summary>
	private void CloseTanaTobira()
	{
		m_TanaATobiraLeftObj.transform.localPosition = m_TanaALeftPosBK;
		m_TanaATobiraLeftObj.transform.localRotation = m_TanaALeftRotationBK;
		m_TanaATobiraRightObj.transform.localPosition = m_TanaARightPosBK;
		m_TanaATobiraRightObj.transform.localRotation = m_TanaARightRotationBK;
		m_TanaBTobiraLeftObj.transform.localPosition = m_TanaBLeftPosBK;
		m_TanaBTobiraLeftObj.transform.localRotation = m_TanaBLeftRotationBK;
		m_TanaBTobiraRightObj.transform.localPosition = m_TanaBRightPosBK;
		m_TanaBTobiraRightObj.transform.localRotation = m_TanaBRightRotationBK;
	}

	/// <summary>
	/// Cabinet B counterpart of OpenTanaATobira; the B branch of Update handles completion.
	/// </summary>
	public void OpenTanaBTobira(onOpenTanaBTobiraComplete callback)
	{
		GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHirakidoSound");
		m_OpenTanaBTobiraCallback = callback;
		m_Timer = 0.0f;
		m_OnTanaBTobiraOpen = true;
	}
	
	/// <summary>
	/// Shows the fireplace part for _itemNo, and other numbers show nothing. It then checks all
	/// four parts, and when every one is DELETE_ITEM it saves SHIKAKE19 and points the back button
	/// at screen 125. Screen111 and Screen112 call it by name after sending DeleteItem for the same
	/// part.
	/// </summary>
	private void SetRengaParts(int _itemNo)
	{
		if(_itemNo == Const.Item.PARTS1)
		{
			m_DanroParts1Obj.SetActive(true);
		}
		else if(_itemNo == Const.Item.PARTS2)
		{
			m_DanroParts2Obj.SetActive(true);
		}
		else if(_itemNo == Const.Item.PARTS3)
		{
			m_DanroParts3Obj.SetActive(true);
		}
		else if(_itemNo == Const.Item.PARTS4)
		{
			m_DanroParts4Obj.SetActive(true);
		}
		if((ApplicationController.itemInfo[Const.Item.PARTS1] == Const.ItemInfo.DELETE_ITEM) &&
		   (ApplicationController.itemInfo[Const.Item.PARTS2] == Const.ItemInfo.DELETE_ITEM) &&
		   (ApplicationController.itemInfo[Const.Item.PARTS3] == Const.ItemInfo.DELETE_ITEM) &&
		   (ApplicationController.itemInfo[Const.Item.PARTS4] == Const.ItemInfo.DELETE_ITEM))
		{
			ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE19);
			GameObject.FindWithTag("PanelWall").SendMessage("SetBackButton", Const.ScreenNo.SCREEN_125);
		}
	}

	public void OpenMoguraTatakiGate(onOpenMoguraTatakiGateComplete callback)
	{
		GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");
		// Appended tweens play in turn: the gate slides open over 0.5 s, then the base rises over
		// 0.5 s. The move buttons and the callback fire when the gate finishes, so the caller
		// resumes while the base is still moving.
		Sequence seq = DOTween.Sequence();
		seq.Append(m_MoguraTatakiGateObj.transform.DOLocalMove(m_MoguraTatakiGateOpenPos, 0.5f).OnComplete(() => {
			GameObject.FindWithTag("PanelWall").SendMessage("DispMoveButton");
			callback();
			}));
		seq.Append(m_MoguraTatakiIdodaiObj.transform.DOLocalMove(m_MoguraTatakiIdodaiOpenPos, 0.5f));
	}

	public void OpenDoorFuta(onOpenDoorFutaComplete callback)
	{
		GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHirakidoSound");
		m_OpenDoorFutaCallback = callback;
		m_Timer = 0.0f;
		m_OnDoorFutaOpen = true;
	}
	
	public void OpenDoor(onOpenDoorComplete callback)
	{
		// Starts the door swing polled in Update and the camera zoom at the same time; unlike the
		// other openers, it does not hide the move buttons.
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenDoorSound");
		StartCoroutine("CoZoomupKuma");
		m_OpenDoorCallback = callback;
		m_Timer = 0.0f;
		m_OnDoorOpen = true;
	}

	IEnumerator CoZoomupKuma()
	{
		// Queues a 1.5 s move of the main camera to a fixed local position; once started, the
		// tween runs on its own after the coroutine's single yield.
		Sequence seq = DOTween.Sequence();
		seq.Append(Camera.main.transform.DOLocalMove(new Vector3(2.0f, 1.0f, 3.5f), 1.5f));
		yield return null;
	}
}

/*
 * Runs a whack-a-mole puzzle. Start finds nine moles and the hammer under the room controller,
 * records the hammer's rest pose and a strike point above each mole, and starts every mole moving.
 * Each of the nine button handlers animates the hammer onto one mole, and that mole's Mogura
 * component reports back through TataitaCallback. Hits are counted in m_HitCount and flagged in
 * m_OnHitMogura, and the fourth hit makes CheckAngo either solve the puzzle and save event 28 or
 * clear both so a new round of four begins. Once event 28 is ON, every button handler returns at
 * once.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using System.Collections.Generic;

public class Screen931 : MonoBehaviour
{
	public AudioSource		m_AudioSource;
	public GameObject		m_ButtonObj;
	public GameObject		m_ScreenButton;
	public GameObject[]		m_HitImageObj = new GameObject[4]; // もぐらにヒットした印のイメージ

	public Texture			m_MoguraTex;
	public Texture			m_MoguraAngryTex;

	/// <summary>
	/// Indices 0 to 8 match OnButton1 to OnButton9 and the child objects mogura1 to mogura9.
	/// </summary>
	private GameObject[]	m_MoguraObj = new GameObject[9];
	private Renderer[]		m_MoguraRenderer = new Renderer[9];
	private GameObject		m_HammerObj;	// ハンマー
	private Vector3			m_HammerPos;	// ハンマーの座標
	private Vector3			m_HammerRotate;	// ハンマーの角度
	private Vector3[]		m_TatakuPos = new Vector3[9];	// たたくときの座標
	private bool[]			m_OnHitMogura = new bool[9];	// もぐらをたたいたらtrueになる変数

	private int				m_HitCount = 0; // もぐらをたたいた数
	/// <summary>
	/// Event slot saved when the puzzle is solved; each button handler reads it to ignore presses
	/// afterwards.
	/// </summary>
	private const int		CONST_EVENT_NO		= 28;

	void Start()
	{
		// 鍵ボタンを表示
		GameObject.FindWithTag("UIController").SendMessage("DispLockImage", true);
		m_ButtonObj.SetActive(true);
		m_ScreenButton.SetActive(false);

		// もぐらとハンマーを取得
		GameObject roomCtrlerObj = GameObject.FindWithTag("RoomController");
		m_MoguraObj[0] = roomCtrlerObj.transform.Find("LoftUnBake/mogura1").gameObject;
		m_MoguraObj[1] = roomCtrlerObj.transform.Find("LoftUnBake/mogura2").gameObject;
		m_MoguraObj[2] = roomCtrlerObj.transform.Find("LoftUnBake/mogura3").gameObject;
		m_MoguraObj[3] = roomCtrlerObj.transform.Find("LoftUnBake/mogura4").gameObject;
		m_MoguraObj[4] = roomCtrlerObj.transform.Find("LoftUnBake/mogura5").gameObject;
		m_MoguraObj[5] = roomCtrlerObj.transform.Find("LoftUnBake/mogura6").gameObject;
		m_MoguraObj[6] = roomCtrlerObj.transform.Find("LoftUnBake/mogura7").gameObject;
		m_MoguraObj[7] = roomCtrlerObj.transform.Find("LoftUnBake/mogura8").gameObject;
		m_MoguraObj[8] = roomCtrlerObj.transform.Find("LoftUnBake/mogura9").gameObject;
		for (int i = 0; i < m_MoguraRenderer.Length; i++) {
			m_MoguraRenderer[i] = m_MoguraObj[i].GetComponent<Renderer>();
		}

		// ハンマーオブジェクトと座標を保存
		m_HammerObj = roomCtrlerObj.transform.Find("LoftUnBake/mogura_tataki_hammer").gameObject;
		m_HammerObj.SetActive(true);
		// Rest pose that HammerWoModosu tweens back to after every strike.
		m_HammerPos = m_HammerObj.transform.localPosition;
		m_HammerRotate = m_HammerObj.transform.localRotation.eulerAngles;

		// もぐらをたたくときの高さ
		for (int i = 0; i < m_TatakuPos.Length; i++) {
			m_TatakuPos[i] = m_MoguraObj[i].transform.localPosition;
			// The strike point is 0.1 above each mole's local position; the hammer and the moles
			// are all children of LoftUnBake, so their local positions share one space.
			m_TatakuPos[i].y += 0.1f;
		}

		// ヒットした印のイメージを消しておく
		InitHitMogura();
		for (int i = 0; i < m_HitImageObj.Length; i++) {
			m_HitImageObj[i].SetActive(false);
		}
		m_HitCount = 0;

		// もくらのテクスチャを元に戻す
		ResetMoguraTexture();

		// もくらを上下移動させる
		for (int i = 0; i < m_MoguraObj.Length; i++) {
			// EndMogura sends EndMoguraTataki to the same objects to stop this motion.
			m_MoguraObj[i].SendMessage("StartUpDown");
		}
	}

	// もぐらをたたいたか管理している変数を初期化
	private void InitHitMogura()
	{
		for (int i = 0; i < m_OnHitMogura.Length; i++) {
			m_OnHitMogura[i] = false;
		}
	}

	// もくらのテクスチャを元に戻す
	private void ResetMoguraTexture()
	{
		for (int i = 0; i < m_MoguraRenderer.Length; i++) {
			m_MoguraRenderer[i].material.mainTexture = m_MoguraTex;
		}
	}
	
	// シーン移動時に最初に呼ばれる
	void OnDestroy()
	{
		// Stops the moles and hides the hammer that Start showed, so they do not keep moving or
		// stay visible after this screen is destroyed.
		EndMogura();
		m_HammerObj.SetActive(false);
	}

	// もくらの上下移動終了
	private void EndMogura()
	{
		for (int i = 0; i < m_MoguraObj.Length; i++) {
			m_MoguraObj[i].SendMessage("EndMoguraTataki");
		}
	}

	// もぐらをたたく
	public void OnButton1()
	{
		// Once event 28 is ON, presses are ignored; OnButton2 to OnButton9 repeat this with
		// indices 1 to 8.
		if(ApplicationController.eventInfo[CONST_EVENT_NO] == Const.EventInfo.ON) { return; }
		StartCoroutine(HammerDeTataku(0));
	}

	// ハンマーでたたく
	private IEnumerator HammerDeTataku(int _buttonNo)
	{
		// The coroutine ends at once while the sequence plays on its own; move and rotate are
		// joined so both take the same 0.1 seconds, and the hit is reported only when the move
		// completes.
		Sequence seq0 = DOTween.Sequence();

		// 地面をたたく
		seq0.Append(m_HammerObj.transform.DOLocalMove(m_TatakuPos[_buttonNo], 0.1f).OnComplete(()=> {

			// たたいた音
			m_AudioSource.Play();

			// もぐらをたたく
			Mogura mogura = m_MoguraObj[_buttonNo].GetComponent<Mogura>();
			// Mogura receives the callback and the same index, and TataitaCallback gets a status
			// with that index back.
			mogura.Tataita(TataitaCallback, _buttonNo);

			// ハンマーを元に戻す
			HammerWoModosu();

		}));

		// 地面をたたくときにハンマーを回転させる
		seq0.Join(m_HammerObj.transform.DOLocalRotate(new Vector3(-90, 0, -24), 0.1f));

		yield break;
	}

	// ハンマーを元に戻す
	private void HammerWoModosu()
	{
		// A separate sequence started from the strike's OnComplete, returning the hammer to its
		// stored position and angle in 0.1 seconds.
		Sequence seq1 = DOTween.Sequence();

		// ハンマーを元の位置と角度に戻す
		seq1.Append(m_HammerObj.transform.DOLocalMove(m_HammerPos, 0.1f));
		seq1.Join(m_HammerObj.transform.DOLocalRotate(m_HammerRotate, 0.1f));
	}

	// もぐらをたたいたときにコールバックで呼ばれるメソッド
	private void TataitaCallback(bool _status, int _buttonNo)
	{
		// A false status changes nothing: no count, no flag, no mark.
		if(_status == false) return;

		// Hitting the same mole twice still raises the count but leaves one flag, so four hits
		// with a repeat set only three flags and cannot match the pattern in CheckAngo.
		m_OnHitMogura[_buttonNo] = _status;

		m_HitCount++;
		// The count runs from 1 to 4; on the fourth hit (4 > 3) all four marks show, the mole
		// turns angry, and then the round is judged.
		if(m_HitCount > 3) {
			// もぐらにヒットした印のイメージを表示する
			DispHitImage();

			// 正しいもぐらをたたいたかチェックする
			m_MoguraRenderer[_buttonNo].material.mainTexture = m_MoguraAngryTex;
			CheckAngo();
		}else {
			// もぐらにヒットした印のイメージを表示する
			DispHitImage();

			// もくらのテクスチャを元に戻す
			if(m_HitCount == 1) {
				ResetMoguraTexture();
			}

			m_MoguraRenderer[_buttonNo].material.mainTexture = m_MoguraAngryTex;
		}
	}

	// もぐらにヒットした印のイメージを表示する
	private void DispHitImage()
	{
		for (int i = 0; i < m_HitImageObj.Length; i++) {
			// Shows the first m_HitCount marks and hides the rest, e.g. a count of 2 shows marks 0
			// and 1; after a failed round the count is 0, but all four marks stay until the next
			// hit redraws them.
			if(i <= (m_HitCount - 1)) {
				m_HitImageObj[i].SetActive(true);
			}else {
				m_HitImageObj[i].SetActive(false);
			}
		}
	}

	// 正しいもぐらをたたいたかチェックする
	private void CheckAngo()
	{
		// 仕掛け27が解かれていない
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE27] == Const.EventInfo.OFF) {
			// もぐらをたたいたか管理している変数を初期化
			InitHitMogura();

			// もぐらをたたいた数を初期化
			m_HitCount = 0;

			return;
		}

		// 正しいもぐらをたたいたか
		if(m_OnHitMogura[0] == true &&
		   m_OnHitMogura[1] == false &&
		   m_OnHitMogura[2] == false &&
		   m_OnHitMogura[3] == true &&
		   m_OnHitMogura[4] == false &&
		   m_OnHitMogura[5] == true &&
		   m_OnHitMogura[6] == false &&
		   m_OnHitMogura[7] == true &&
		   m_OnHitMogura[8] == false
		) {
			// On success the mole buttons and hammer are hidden, the screen button is shown, event
			// 28 is saved, the hammer item is removed, and the moles stop.
			m_ButtonObj.SetActive(false);
			m_HammerObj.SetActive(false);
			m_ScreenButton.SetActive(true);

			// 鍵ボタンを解除
			GameObject.FindWithTag("UIController").SendMessage("UnlockLockImage");

			// 解いた仕掛け番号を保存
			ApplicationController.SaveEventInfoProc(CONST_EVENT_NO);

			// ハンマーを削除
			GameObject.FindWithTag("GameController").SendMessage("DeleteItem", Const.Item.HAMMER);

			// もぐらの動きを止める
			EndMogura();
		}else {
			// もぐらをたたいたか管理している変数を初期化
			InitHitMogura();

			// もぐらをたたいた数を初期化
			m_HitCount = 0;
		}
	}

	public void OnButton2()
	{
		if(ApplicationController.eventInfo[CONST_EVENT_NO] == Const.EventInfo.ON) { return; }
		StartCoroutine(HammerDeTataku(1));
	}

	public void OnButton3()
	{
		if(ApplicationController.eventInfo[CONST_EVENT_NO] == Const.EventInfo.ON) { return; }
		StartCoroutine(HammerDeTataku(2));
	}

	public void OnButton4()
	{
		if(ApplicationController.eventInfo[CONST_EVENT_NO] == Const.EventInfo.ON) { return; }
		StartCoroutine(HammerDeTataku(3));
	}

	public void OnButton5()
	{
		if(ApplicationController.eventInfo[CONST_EVENT_NO] == Const.EventInfo.ON) { return; }
		StartCoroutine(HammerDeTataku(4));
	}

	public void OnButton6()
	{
		if(ApplicationController.eventInfo[CONST_EVENT_NO] == Const.EventInfo.ON) { return; }
		StartCoroutine(HammerDeTataku(5));
	}

	public void OnButton7()
	{
		if(ApplicationController.eventInfo[CONST_EVENT_NO] == Const.EventInfo.ON) { return; }
		StartCoroutine(HammerDeTataku(6));
	}

	public void OnButton8()
	{
		if(ApplicationController.eventInfo[CONST_EVENT_NO] == Const.EventInfo.ON) { return; }
		StartCoroutine(HammerDeTataku(7));
	}

	public void OnButton9()
	{
		if(ApplicationController.eventInfo[CONST_EVENT_NO] == Const.EventInfo.ON) { return; }
		StartCoroutine(HammerDeTataku(8));
	}
}

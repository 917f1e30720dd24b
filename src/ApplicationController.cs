/*
 * Loads and holds the game's global state in static fields that other scripts read and write
 * directly, restores it from PlayerPrefs, and drives startup. Start runs in a fixed order: read
 * the device aspect, reset the values that are never saved, load the saved values, apply the
 * language, then message the UI, audio and ad controllers found by tag, so each sees the loaded
 * state. Event and item flags are written back as digit strings by the two static save methods.
 * DeleteDataProc clears saved progress but keeps sound, volume, language and version. In debug
 * builds Update shows a frame rate and the current screen number.
 */
using UnityEngine;
using UnityEngine.UI;

public class ApplicationController : MonoBehaviour {

	/// <summary>
	/// Version set in the Inspector; DataLoadProc raises a lower stored version to this value but
	/// never lowers a higher stored one.
	/// </summary>
	public int setVersionNo;
	public GameObject m_DebugObj;
	public Text m_DebugFPSText;
	public Text m_DebugScreenText;

	/// <summary>
	/// Static flag flipped by DispButtonArea; Start forces it to false outside debug builds, so
	/// only debug builds can leave it true.
	/// </summary>
	public static bool m_OnDispButtonArea = false;

	/// <summary>
	/// Frames counted since m_PrevTime; both are reset each time the frame rate text is refreshed.
	/// </summary>
	private int	m_FrameCount;
	private float	m_PrevTime;

	public static int versionNo;
	/// <summary>
	/// One digit per event flag, saved as a 50-character string; every entry must stay a single
	/// digit, or the saved string no longer lines up one character per entry on load.
	/// </summary>
	public static int[] eventInfo = new int[50];
	/// <summary>
	/// Twenty item entries, saved and loaded one digit per character in the same way as eventInfo.
	/// </summary>
	public static int[] itemInfo = new int[20];
	/// <summary>
	/// Six slots, each loaded from its own Item1 to Item6 int key; a slot with no stored key holds
	/// 99.
	/// </summary>
	public static int[] itemTBL = new int[6];
	/// <summary>
	/// Of these arrays, only shikake35Pass is loaded from and deleted in PlayerPrefs by this class;
	/// NoSaveGameDataInit sets the others to fixed values at each start.
	/// </summary>
	public static int[] shikake35Pass = new int[4];
	public static int[] shikakeSuji3Pass = new int[3];
	public static int[] shikakeSuji4Pass = new int[4];
	public static int[] shikake1Pass = new int[2];
	public static int[] shikake7Pass = new int[4];
	public static int[] shikake10Pass = new int[3];
	public static int[] shikake14Pass = new int[4];
	public static int[] shikake16Pass = new int[4];
	public static int[] shikake25Pass = new int[4];
	public static int[] shikake31Pass = new int[4];
	public static int soundOn;
	public static int language;
	public static float musicVolume;
	public static float effectVolume;
	public static int saveGameOn;
	public static bool onAspect34;
	public static bool onAspect919;
	public static bool onMoveLock;
	/// <summary>
	/// Shown in the debug screen text every frame in debug builds.
	/// </summary>
	public static int nowScreenNo = 0;
	public static int beforeScreenNo = 0;
	public static int floor;
	public static int snow;
	public static int hintNo;

	//===================================================
	// Use this for initialization
	//===================================================
	void Start () {
		// Only one touch is reported at a time, so a second finger cannot start a second tap.
		Input.multiTouchEnabled = false;

		SetAspect();
		NoSaveGameDataInit();
		// Must run before LocalizeProc and the audio setup below, which read the language, soundOn
		// and volume values it fills in.
		DataLoadProc();

		LocalizeProc();

		//--------------------------
		// 最初の処理
		//--------------------------
		GameObject.FindWithTag("UIController").SendMessage("InitUI");
		// Sent after InitUI; both go through SendMessage, so the receiver is matched by method
		// name.
		GameObject.FindWithTag("UIController").SendMessage("DispTitle");

		//--------------------------
		// 音情報設定
		//--------------------------
		if (ApplicationController.soundOn == Const.Sound.SOUND_ON) {
			GameObject.FindWithTag("AudioMixerController").SendMessage("UnmuteSoundVolume");
		} else {
			GameObject.FindWithTag("AudioMixerController").SendMessage("MuteSoundVolume");
		}
		GameObject.FindWithTag("AudioMixerController").SendMessage("SetMusicVolumeValue",ApplicationController.musicVolume);
		GameObject.FindWithTag("AudioMixerController").SendMessage("SetEffectVolumeValue",ApplicationController.effectVolume);

		//--------------------------
		// 広告情報設定
		//--------------------------
		GameObject.FindWithTag("AdController").SendMessage("InitAdProc");

		//--------------------------
		// Debug用
		//--------------------------
		if (Debug.isDebugBuild) {
			// Both branches call SetActive, so m_DebugObj must be assigned in every build.
			m_DebugObj.SetActive(true);
		} else {
			m_DebugObj.SetActive(false);
			m_OnDispButtonArea = false;
		}
	}

	//===================================================
	// Update is called once per frame
	//===================================================
	void Update () {

		//--------------------------
		// Debug用
		//--------------------------
		if (Debug.isDebugBuild) {
			m_FrameCount++;

			// Refreshes at most every half second: 30 frames over 0.5 seconds gives 30 / 0.5 =
			// "60.00". m_PrevTime starts at 0, so the first reading covers the time since startup.
			float _elapsedTime = Time.realtimeSinceStartup - m_PrevTime;
			if (_elapsedTime >= 0.5f) {
				m_DebugFPSText.text = (m_FrameCount / _elapsedTime).ToString ("f2");
				m_FrameCount = 0;
				m_PrevTime = Time.realtimeSinceStartup;
			}

			m_DebugScreenText.text = ApplicationController.nowScreenNo.ToString();
		}
	}

	//===================================================
	// 端末サイズの取得
	//===================================================
	void SetAspect() {
		// The two aspect results are computed once at startup and kept in static flags for other
		// scripts.
		GetAspect _getAspect = new GetAspect ();
		onAspect34 = _getAspect.CheckAspect34 ();
		onAspect919 = _getAspect.CheckAspect919 ();
	}

	//===================================================
	// NoParameter
	//===================================================
	void NoSaveGameDataInit() {
		// These values are never saved, so each launch and each DeleteDataProc call starts them
		// from the fixed values below; snow starts as Const.Snow.HARE.
		onMoveLock = false;
		snow = Const.Snow.HARE;
		for( int _i = 0; _i < shikakeSuji3Pass.Length; _i++) {
			shikakeSuji3Pass[_i] = 0;
		}
		for( int _i = 0; _i < shikakeSuji4Pass.Length; _i++) {
			shikakeSuji4Pass[_i] = 0;
		}
		// shikake1Pass, shikake10Pass, shikake16Pass and shikake25Pass start with fixed sequences;
		// the other arrays here start all zero.
		shikake1Pass[0] = 3;
		shikake1Pass[1] = 6;
		for( int _i = 0; _i < shikake7Pass.Length; _i++) {
			shikake7Pass[_i] = 0;
		}
		shikake10Pass[0] = 3;
		shikake10Pass[1] = 6;
		shikake10Pass[2] = 9;
		for( int _i = 0; _i < shikake14Pass.Length; _i++) {
			shikake14Pass[_i] = 0;
		}
		shikake16Pass[0] = 0;
		shikake16Pass[1] = 1;
		shikake16Pass[2] = 2;
		shikake16Pass[3] = 3;
		shikake25Pass[0] = 0;
		shikake25Pass[1] = 1;
		shikake25Pass[2] = 2;
		shikake25Pass[3] = 3;
		for( int _i = 0; _i < shikake31Pass.Length; _i++) {
			shikake31Pass[_i] = 0;
		}
	}

	//===================================================
	// アプリ終了時の広告プロセス終了
	//===================================================
	void OnApplicationQuit() {
		// Calls the ad SDK's finish routine when the application quits.
		ADGUnitySDK.finishADG ();
	}

	//===================================================
	// Data Loadメソッド
	//===================================================
	void DataLoadProc() {
		string _key;

		//--------------------------
		// ver
		//--------------------------
		_key = Const.PlayerPrefsKey.VersionNo;
		// Example: stored 2 and setVersionNo 3 give 3, which is written back at once; stored 4 is
		// kept as 4 and nothing is written.
		if (PlayerPrefs.HasKey (_key)) {
			ApplicationController.versionNo = PlayerPrefs.GetInt (_key);

			if (ApplicationController.versionNo < setVersionNo) {
				ApplicationController.versionNo = setVersionNo;
				PlayerPrefs.SetInt (_key, ApplicationController.versionNo);
				PlayerPrefs.Save ();
			}
		} else {
			ApplicationController.versionNo = setVersionNo;
			PlayerPrefs.SetInt (_key, ApplicationController.versionNo);
			PlayerPrefs.Save ();
		}

		//--------------------------
		// 音情報
		//--------------------------
		_key = Const.PlayerPrefsKey.SoundOn;
		// Every setting falls back to a default only when its key is missing; a stored value is
		// used as it is.
		if (PlayerPrefs.HasKey (_key)) {
			ApplicationController.soundOn = PlayerPrefs.GetInt (_key);
		} else {
			ApplicationController.soundOn = Const.Sound.SOUND_ON;
		}

		//--------------------------
		// 音楽音量
		//--------------------------
		_key = Const.PlayerPrefsKey.MusicVolume;
		if (PlayerPrefs.HasKey (_key)) {
			ApplicationController.musicVolume = PlayerPrefs.GetFloat (_key);
		} else {
			// Volumes default to 1, the top of the 0 to 1 range that AudioMixerController maps
			// onto its mixer parameters.
			ApplicationController.musicVolume = 1f;
		}

		//--------------------------
		// 効果音音量
		//--------------------------
		_key = Const.PlayerPrefsKey.EffectVolume;
		if (PlayerPrefs.HasKey (_key)) {
			ApplicationController.effectVolume = PlayerPrefs.GetFloat (_key);
		} else {
			ApplicationController.effectVolume = 1f;
		}

		//--------------------------
		// セーブ情報
		//--------------------------
		_key = Const.PlayerPrefsKey.SaveGameOn;
		if (PlayerPrefs.HasKey (_key)) {
			ApplicationController.saveGameOn = PlayerPrefs.GetInt (_key);
		} else {
			ApplicationController.saveGameOn = Const.SaveGame.DATA_NASHI;
		}

		//--------------------------
		// イベント情報
		//--------------------------
		_key = Const.PlayerPrefsKey.EventInfo;
		if (PlayerPrefs.HasKey (_key)) {
			// Each character is parsed as one entry, so the stored string must hold at least 50
			// digits.
			string _eventInfo = PlayerPrefs.GetString (_key);
			for (int _i = 0; _i < ApplicationController.eventInfo.Length; _i++) {
				ApplicationController.eventInfo[_i] = int.Parse(_eventInfo.Substring (_i, 1));
			}
		} else {
			for (int _i = 0; _i < ApplicationController.eventInfo.Length; _i++) {
				ApplicationController.eventInfo[_i] = Const.EventInfo.OFF;
			}
		}

		//--------------------------
		// アイテム情報
		//--------------------------
		_key = Const.PlayerPrefsKey.ItemInfo;
		if (PlayerPrefs.HasKey (_key)) {
			// Same format as eventInfo: at least 20 digits, one per entry.
			string _itemInfo = PlayerPrefs.GetString (_key);
			for (int _i = 0; _i < ApplicationController.itemInfo.Length; _i++) {
				ApplicationController.itemInfo[_i] = int.Parse(_itemInfo.Substring (_i, 1));
			}
		} else {
			for (int _i = 0; _i < ApplicationController.itemInfo.Length; _i++) {
				ApplicationController.itemInfo[_i] = Const.ItemInfo.NO_ITEM;
			}
		}

		//--------------------------
		// アイテムテーブル
		//--------------------------
		for (int i = 0; i < itemTBL.Length; i++) {
			// Every slot is filled with 99 first, so any missing key leaves its slot at 99 rather
			// than at a value from an earlier run.
			itemTBL [i] = 99;
		}
		_key = Const.PlayerPrefsKey.Item1;
		if (PlayerPrefs.HasKey (_key)) {
			itemTBL[0] = PlayerPrefs.GetInt (_key);
		}
		_key = Const.PlayerPrefsKey.Item2;
		if (PlayerPrefs.HasKey (_key)) {
			itemTBL[1] = PlayerPrefs.GetInt (_key);
		}
		_key = Const.PlayerPrefsKey.Item3;
		if (PlayerPrefs.HasKey (_key)) {
			itemTBL[2] = PlayerPrefs.GetInt (_key);
		}
		_key = Const.PlayerPrefsKey.Item4;
		if (PlayerPrefs.HasKey (_key)) {
			itemTBL[3] = PlayerPrefs.GetInt (_key);
		}
		_key = Const.PlayerPrefsKey.Item5;
		if (PlayerPrefs.HasKey (_key)) {
			itemTBL[4] = PlayerPrefs.GetInt (_key);
		}
		_key = Const.PlayerPrefsKey.Item6;
		if (PlayerPrefs.HasKey (_key)) {
			itemTBL[5] = PlayerPrefs.GetInt (_key);
		}

		//--------------------------
		// 言語情報
		//--------------------------
		_key = Const.PlayerPrefsKey.Language;
		if (PlayerPrefs.HasKey (_key)) {
			ApplicationController.language = PlayerPrefs.GetInt (_key);
		} else {
			// Used only when no language was ever stored. Both Chinese and ChineseSimplified
			// choose simplified Chinese, and any language not listed chooses English.
			if (Application.systemLanguage == SystemLanguage.Japanese) {
				ApplicationController.language = Const.Language.JAPANESE;
			} else if (Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.Chinese) {
				ApplicationController.language = Const.Language.CHINESE_SIMPLIFIED;
			} else if (Application.systemLanguage == SystemLanguage.ChineseTraditional) {
				ApplicationController.language = Const.Language.CHINESE_TRADITIONAL;
			} else if (Application.systemLanguage == SystemLanguage.Korean) {
				ApplicationController.language = Const.Language.KOREAN;
			} else if (Application.systemLanguage == SystemLanguage.Spanish) {
				ApplicationController.language = Const.Language.SPANISH;
			} else if (Application.systemLanguage == SystemLanguage.German) {
				ApplicationController.language = Const.Language.GERMAN;
			} else if (Application.systemLanguage == SystemLanguage.French) {
				ApplicationController.language = Const.Language.FRENCH;
			} else if (Application.systemLanguage == SystemLanguage.Russian) {
				ApplicationController.language = Const.Language.RUSSIAN;
			} else if (Application.systemLanguage == SystemLanguage.Italian) {
				ApplicationController.language = Const.Language.ITALIAN;
			} else if (Application.systemLanguage == SystemLanguage.Portuguese) {
				ApplicationController.language = Const.Language.PORTUGUESE;
			} else if (Application.systemLanguage == SystemLanguage.Arabic) {
				ApplicationController.language = Const.Language.ARABIC;
			} else {
				ApplicationController.language = Const.Language.ENGLISH;
			}
		}

		//--------------------------
		// 35の暗号
		//--------------------------
		_key = Const.PlayerPrefsKey.SHIKAKE35;
		if (PlayerPrefs.HasKey (_key)) {
			// Read as four single digits, so the stored string must hold at least four characters.
			string _shikakeInfo = PlayerPrefs.GetString (_key);
			for (int _i = 0; _i < shikake35Pass.Length; _i++) {
				shikake35Pass[_i] = int.Parse(_shikakeInfo.Substring (_i, 1));
			}
		} else {
			// Default 3, 0, 0, 0; DeleteDataProc restores the same values, so both places must
			// change together.
			shikake35Pass [0] = 3;
			shikake35Pass [1] = 0;
			shikake35Pass [2] = 0;
			shikake35Pass [3] = 0;
		}
	}

	//===================================================
	// Data Deleteメソッド
	//===================================================
	void DeleteDataProc() {

		//--------------------------
		// 全てのセーブデータを削除
		//--------------------------

		// NoParameter
		NoSaveGameDataInit();

		// セーブ情報削除
		PlayerPrefs.DeleteKey (Const.PlayerPrefsKey.SaveGameOn);
		// Clears progress only: versionNo, soundOn, the volumes and language keep their saved
		// keys. Each array gets the same default that DataLoadProc uses when its key is missing,
		// so memory matches what the next load would read.
		ApplicationController.saveGameOn = Const.SaveGame.DATA_NASHI;

		// イベント情報削除
		PlayerPrefs.DeleteKey (Const.PlayerPrefsKey.EventInfo);
		for (int _i = 0; _i < ApplicationController.eventInfo.Length; _i++) {
			ApplicationController.eventInfo[_i] = Const.EventInfo.OFF;
		}

		// アイテム情報削除
		PlayerPrefs.DeleteKey (Const.PlayerPrefsKey.ItemInfo);
		for (int _i = 0; _i < ApplicationController.itemInfo.Length; _i++) {
			ApplicationController.itemInfo[_i] = Const.ItemInfo.NO_ITEM;
		}

		// アイテムテーブル削除
		for (int _i = 0; _i < itemTBL.Length; _i++) {
			itemTBL [_i] = 99;
		}
		PlayerPrefs.DeleteKey (Const.PlayerPrefsKey.Item1);
		PlayerPrefs.DeleteKey (Const.PlayerPrefsKey.Item2);
		PlayerPrefs.DeleteKey (Const.PlayerPrefsKey.Item3);
		PlayerPrefs.DeleteKey (Const.PlayerPrefsKey.Item4);
		PlayerPrefs.DeleteKey (Const.PlayerPrefsKey.Item5);
		PlayerPrefs.DeleteKey (Const.PlayerPrefsKey.Item6);

		// 35の暗号削除
		PlayerPrefs.DeleteKey (Const.PlayerPrefsKey.SHIKAKE35);
		// Same default as the missing-key branch of DataLoadProc.
		shikake35Pass [0] = 3;
		shikake35Pass [1] = 0;
		shikake35Pass [2] = 0;
		shikake35Pass [3] = 0;
	}

	//===================================================
	// 多言語化のプロセス
	//===================================================
	void LocalizeProc() {
		// Reads the language chosen by DataLoadProc. ARABIC has no branch here, so it takes the
		// final English branch, as does any other unmatched value.
		if (ApplicationController.language == Const.Language.JAPANESE) {
			AutoLocalization.LocalizationData.Entity.ChangeLanguage (AutoLocalization.AvailableLanguage.Japanese);
		} else if (ApplicationController.language == Const.Language.CHINESE_SIMPLIFIED) {
			AutoLocalization.LocalizationData.Entity.ChangeLanguage (AutoLocalization.AvailableLanguage.ChineseSimplified);
		} else if (ApplicationController.language == Const.Language.CHINESE_TRADITIONAL) {
			AutoLocalization.LocalizationData.Entity.ChangeLanguage (AutoLocalization.AvailableLanguage.ChineseTraditional);
		} else if (ApplicationController.language == Const.Language.KOREAN) {
			AutoLocalization.LocalizationData.Entity.ChangeLanguage (AutoLocalization.AvailableLanguage.Korean);
		} else if (ApplicationController.language == Const.Language.SPANISH) {
			AutoLocalization.LocalizationData.Entity.ChangeLanguage (AutoLocalization.AvailableLanguage.Spanish);
		} else if (ApplicationController.language == Const.Language.GERMAN) {
			AutoLocalization.LocalizationData.Entity.ChangeLanguage (AutoLocalization.AvailableLanguage.German);
		} else if (ApplicationController.language == Const.Language.FRENCH) {
			AutoLocalization.LocalizationData.Entity.ChangeLanguage (AutoLocalization.AvailableLanguage.French);
		} else if (ApplicationController.language == Const.Language.RUSSIAN) {
			AutoLocalization.LocalizationData.Entity.ChangeLanguage (AutoLocalization.AvailableLanguage.Russian);
		} else if (ApplicationController.language == Const.Language.ITALIAN) {
			AutoLocalization.LocalizationData.Entity.ChangeLanguage (AutoLocalization.AvailableLanguage.Italian);
		} else if (ApplicationController.language == Const.Language.PORTUGUESE) {
			AutoLocalization.LocalizationData.Entity.ChangeLanguage (AutoLocalization.AvailableLanguage.Portuguese);
		} else {
			AutoLocalization.LocalizationData.Entity.ChangeLanguage (AutoLocalization.AvailableLanguage.English);
		}
	}

	//===================================================
	// デバッグ用ボタンエリアの表示切替
	//===================================================
	void DispButtonArea() {
		// Each call flips the shared flag; two calls bring it back to where it was.
		m_OnDispButtonArea = !m_OnDispButtonArea;
	}

	//===================================================
	// イベント情報を保存
	//===================================================
	public static void SaveEventInfoProc(int _eventNo) {
		// Sets the flag and saves the whole array at once. _eventNo must be 0 to 49.
		ApplicationController.eventInfo[_eventNo] = Const.EventInfo.ON;

		// Joins every entry into one string: flags 1, 0, 1 and the rest 0 give "101" followed by
		// 47 zeros.
		string _info = ApplicationController.eventInfo[0].ToString();
		for( int _i = 1; _i < eventInfo.Length; _i++) {
			_info = _info + ApplicationController.eventInfo[_i].ToString();
		}
		PlayerPrefs.SetString (Const.PlayerPrefsKey.EventInfo, _info);
		PlayerPrefs.Save ();
	}

	//===================================================
	// アイテム情報を保存
	//===================================================
	public static void SaveItemInfoProc() {
		// Saves itemInfo as it stands, so callers change the array first and then call this; same
		// one-digit-per-entry format as the event flags.
		string _info = ApplicationController.itemInfo[0].ToString();
		for( int _i = 1; _i < itemInfo.Length; _i++) {
			_info = _info + ApplicationController.itemInfo[_i].ToString();
		}
		PlayerPrefs.SetString (Const.PlayerPrefsKey.ItemInfo, _info);
		PlayerPrefs.Save ();
	}
}

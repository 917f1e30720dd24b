/*
 * Owns the audio mixer and one shared AudioSource, and exposes private methods that other scripts
 * reach by name through SendMessage, as ApplicationController.Start does for the mute and volume
 * calls. Mute and unmute act on the mixer's masterVol parameter. The volume methods map a 0 to 1
 * value onto MusicVolume and EffectVolume. Each Play method loads one Inspector-assigned clip into
 * the shared source and plays it. Renaming a method or a mixer parameter breaks the callers that
 * use its name, with no compile error.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public class AudioMixerController : MonoBehaviour
{
	/// <summary>
	/// The mixer must expose parameters named masterVol, MusicVolume and EffectVolume; SetFloat
	/// with a name the mixer lacks changes nothing.
	/// </summary>
	public AudioMixer		m_MasterMixer;
	/// <summary>
	/// The single source for every effect below, so only one of these clips plays at a time.
	/// </summary>
	public AudioSource		m_AudioSource;
	/// <summary>
	/// Each clip is assigned in the Inspector and used by exactly one Play method below.
	/// </summary>
	public AudioClip		m_TapSound;
	public AudioClip		m_TapSystemButtonSound;
	public AudioClip		m_GetItemSound;
	public AudioClip		m_ButtonTapSound;
	public AudioClip		m_UnlockKeySound;
	public AudioClip		m_LockKeySound;
	public AudioClip		m_BookTurnPageSound;
	public AudioClip		m_OpenMemoSound;
	public AudioClip		m_OpenShikakeSound;
	public AudioClip		m_OpenDoorSound;
	public AudioClip		m_NejiSound;
	public AudioClip		m_OpenHikidashiSound;
	public AudioClip		m_RengaSound;
	public AudioClip		m_NokogiriSound;
	public AudioClip		m_NezumiPachinSound;
	public AudioClip		m_NezumiNeikiSuSound;
	public AudioClip		m_NezumiNeikiHakuSound;
	public AudioClip		m_OpenChampagne;
	public AudioClip		m_OpenIronBoxSound;
	public AudioClip		m_OpenBoxSound;
	public AudioClip		m_SnowGlobeSound;
	public AudioClip		m_HashigoOrosuSound;
	public AudioClip		m_OpenHirakidoSound;
	public AudioClip		m_HidokeiSound;

	//===================================================
	// 音声OFFメソッド
	//===================================================
	void MuteSoundVolume() {
		// -80 is the bottom of the range the volume methods use, so muting puts the master at the
		// same floor as a volume of 0.
		m_MasterMixer.SetFloat("masterVol" , -80);
	}

	//===================================================
	// 音声ONメソッド
	//===================================================
	void UnmuteSoundVolume() {
		// ClearFloat drops the override, so masterVol goes back to what the mixer's snapshot sets;
		// no earlier level needs to be stored.
		m_MasterMixer.ClearFloat("masterVol");
	}

	//===================================================
	// 音楽音量調整メソッド
	//===================================================
	void SetMusicVolume(float _volume) {
		// Mathf.Lerp clamps _volume to 0 to 1 and maps it linearly: 0 gives -80, 0.5 gives -40, 1
		// gives 0.
		m_MasterMixer.SetFloat("MusicVolume" , Mathf.Lerp(-80,0,_volume));
	}

	//===================================================
	// 効果音音量調整メソッド
	//===================================================
	void SetEffectVolume(float _volume) {
		// Same mapping as SetMusicVolume, applied to EffectVolume.
		m_MasterMixer.SetFloat("EffectVolume" , Mathf.Lerp(-80,0,_volume));
	}

	//===================================================
	// 音楽音量調整メソッド
	//===================================================
	void SetMusicVolumeValue(float _value) {
		// Same mapping as SetMusicVolume; Start sends this name with the loaded musicVolume, 1 by
		// default, which gives 0.
		m_MasterMixer.SetFloat("MusicVolume" , Mathf.Lerp(-80,0,_value));
	}

	//===================================================
	// 効果音音量調整メソッド
	//===================================================
	void SetEffectVolumeValue(float _value) {
		// Start sends this name with the loaded effectVolume; 0.25 gives -60.
		m_MasterMixer.SetFloat("EffectVolume" , Mathf.Lerp(-80,0,_value));
	}

	//===================================================
	// タップSE再生メソッド
	//===================================================
	void PlayTapSound() {
		// Setting the clip and calling Play restarts the shared source from the start of the new
		// clip and cuts off any clip still playing.
		m_AudioSource.clip = m_TapSound;
		m_AudioSource.Play();
	}

	//===================================================
	// システムボタンタップSE再生メソッド
	//===================================================
	void PlaySystemButtonTapSound() {
		m_AudioSource.clip = m_TapSystemButtonSound;
		m_AudioSource.Play();
	}

	//===================================================
	// アイテムゲットSE再生メソッド
	//===================================================
	void PlayGetItemSound() {
		m_AudioSource.clip = m_GetItemSound;
		m_AudioSource.Play();
	}

	//===================================================
	// ボタンSE再生メソッド
	//===================================================
	void PlayButtonTapSound() {
		m_AudioSource.clip = m_ButtonTapSound;
		m_AudioSource.Play();
	}

	//===================================================
	// 鍵開錠SE再生メソッド
	//===================================================
	void PlayUnlockKeySound() {
		m_AudioSource.clip = m_UnlockKeySound;
		m_AudioSource.Play();
	}

	//===================================================
	// 鍵施錠SE再生メソッド
	//===================================================
	void PlayLockKeySound() {
		m_AudioSource.clip = m_LockKeySound;
		m_AudioSource.Play();
	}

	//===================================================
	// ページめくるSE再生メソッド
	//===================================================
	void PlayBookTurnPageSound() {
		m_AudioSource.clip = m_BookTurnPageSound;
		m_AudioSource.Play();
	}

	//===================================================
	// メモ開くSE再生メソッド
	//===================================================
	void PlayOpenMemoSound() {
		m_AudioSource.clip = m_OpenMemoSound;
		m_AudioSource.Play();
	}

	//===================================================
	// 仕掛け開くSE再生メソッド
	//===================================================
	void PlayOpenShikakeSound() {
		m_AudioSource.clip = m_OpenShikakeSound;
		m_AudioSource.Play();
	}

	//===================================================
	// 扉開くSE再生メソッド
	//===================================================
	void PlayOpenDoorSound() {
		m_AudioSource.clip = m_OpenDoorSound;
		m_AudioSource.Play();
	}

	//===================================================
	// ネジSE再生メソッド
	//===================================================
	void PlayNejiSound() {
		m_AudioSource.clip = m_NejiSound;
		m_AudioSource.Play();
	}

	//===================================================
	// 引き出し開くSE再生メソッド
	//===================================================
	void PlayOpenHikidashiSound() {
		m_AudioSource.clip = m_OpenHikidashiSound;
		m_AudioSource.Play();
	}

	//===================================================
	// レンガSE再生メソッド
	//===================================================
	void PlayRengaSound() {
		m_AudioSource.clip = m_RengaSound;
		m_AudioSource.Play();
	}

	//===================================================
	// ノコギリSE再生メソッド
	//===================================================
	void PlayNokogiriSound() {
		m_AudioSource.clip = m_NokogiriSound;
		m_AudioSource.Play();
	}

	//===================================================
	// ネズミパチンSE再生メソッド
	//===================================================
	void PlayNezumiPachinSound() {
		m_AudioSource.clip = m_NezumiPachinSound;
		m_AudioSource.Play();
	}

	//===================================================
	// ネズミ寝息(吸う)SE再生メソッド
	//===================================================
	void PlayNezumiNeikiSuSound() {
		// The two breathing clips share the source with every other effect, so playing one of them
		// stops the other.
		m_AudioSource.clip = m_NezumiNeikiSuSound;
		m_AudioSource.Play();
	}

	//===================================================
	// ネズミ寝息(吐く)SE再生メソッド
	//===================================================
	void PlayNezumiNeikiHakuSound() {
		m_AudioSource.clip = m_NezumiNeikiHakuSound;
		m_AudioSource.Play();
	}

	//===================================================
	// シャンパン開栓SE再生メソッド
	//===================================================
	void PlayOpenChampagneSound() {
		m_AudioSource.clip = m_OpenChampagne;
		m_AudioSource.Play();
	}

	//===================================================
	// 鉄箱開くSE再生メソッド
	//===================================================
	void PlayOpenIronBoxSound() {
		m_AudioSource.clip = m_OpenIronBoxSound;
		m_AudioSource.Play();
	}

	//===================================================
	// 箱開くSE再生メソッド
	//===================================================
	void PlayOpenBoxSound() {
		m_AudioSource.clip = m_OpenBoxSound;
		m_AudioSource.Play();
	}

	//===================================================
	// スノーグローブSE再生メソッド
	//===================================================
	void PlaySnowGlobeSound() {
		m_AudioSource.clip = m_SnowGlobeSound;
		m_AudioSource.Play();
	}

	//===================================================
	// 梯子降ろすSE再生メソッド
	//===================================================
	void PlayHashigoOrosuSound() {
		m_AudioSource.clip = m_HashigoOrosuSound;
		m_AudioSource.Play();
	}

	//===================================================
	// ひらきど開くSE再生メソッド
	//===================================================
	void PlayOpenHirakidoSound() {
		m_AudioSource.clip = m_OpenHirakidoSound;
		m_AudioSource.Play();
	}

	//===================================================
	// 日時計SE再生メソッド
	//===================================================
	void PlayHidokeiSound() {
		// Each clip method is three parts: a field, its Inspector assignment and a method whose
		// name callers pass to SendMessage.
		m_AudioSource.clip = m_HidokeiSound;
		m_AudioSource.Play();
	}
}

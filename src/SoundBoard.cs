/*
 * Sound settings board: the sliders open at the stored volumes, and each slider change goes to the
 * audio mixer and PlayerPrefs at once. The close button plays the tap sound and destroys the board
 * after its punch.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

//サウンド設定画面
public class SoundBoard : MonoBehaviour {

	public GameObject m_CloseImageObj;
	public Slider m_MusicSlider;
	public Slider m_EffectSlider;

	bool m_OnButton = false;

	/// <summary>
	/// In Unity, assigning Slider.value raises the slider's value-changed event when the value
	/// differs, so these lines can call the handlers below and save the same volumes again.
	/// </summary>
	void Start(){
		m_MusicSlider.value = ApplicationController.musicVolume;
		m_EffectSlider.value = ApplicationController.effectVolume;
	}

	// The sliders' value-changed events: 0 to 1, applied to the mixer and saved.
	public void OnMusicVolume(float _volume){
		ApplicationController.musicVolume = _volume;
		GameObject.FindWithTag("AudioMixerController").SendMessage("SetMusicVolume", _volume);
		PlayerPrefs.SetFloat(Const.PlayerPrefsKey.MusicVolume, _volume);
		PlayerPrefs.Save();
	}

	public void OnEffectVolume(float _volume){
		ApplicationController.effectVolume = _volume;
		GameObject.FindWithTag("AudioMixerController").SendMessage("SetEffectVolume", _volume);
		PlayerPrefs.SetFloat(Const.PlayerPrefsKey.EffectVolume, _volume);
		PlayerPrefs.Save();
	}

	public void OnCloseButton(){
		if(m_OnButton)return;

		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		m_OnButton = true;
		m_CloseImageObj.transform.DOPunchScale(new Vector3(0.5f,0.5f,0.5f),0.2f, 1, 0.0f).OnComplete( () => {
			Destroy(gameObject);
		});
	}
}

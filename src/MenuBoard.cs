using UnityEngine;
using DG.Tweening;

//メニュー画面
public class MenuBoard : MonoBehaviour {

	public GameObject m_CloseImageObj;
	public GameObject m_DebugSaveButtonObj;
	public GameObject m_DebugLoadButtonObj;

	bool m_OnButton = false;

	void Start(){
		// The menu buttons hide while the board is open, so the board's own MenuMusicButton is the
		// one MusicButton refreshes by tag.
		GameObject.FindWithTag("UIController").SendMessage("UnDispMenuButton");

		// デバッグ用のセーブ・ロードボタンはデバッグビルドだけ
		m_DebugSaveButtonObj.SetActive(Debug.isDebugBuild);
		m_DebugLoadButtonObj.SetActive(Debug.isDebugBuild);
	}

	public void OnCloseButton(){
		if(m_OnButton)return;

		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		m_OnButton = true;
		m_CloseImageObj.transform.DOPunchScale(new Vector3(0.5f,0.5f,0.5f),0.2f, 1, 0.0f).OnComplete( () => {
			DestroyBoard();
		});
	}

	// DebugLoadButton sends this to its parent after going back to the title.
	void DestroyBoard(){
		GameObject.FindWithTag("UIController").SendMessage("DispMenuButton");
		Destroy(gameObject);
	}
}

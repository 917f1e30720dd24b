/*
 * Runs this screen's opening sequence. Start hides both images and asks the room controller to
 * open the door. The door callback shows the welcome image and starts a wait of about three
 * seconds in Update. The flash image then fades from transparent white to opaque white over 2.5
 * seconds, and when the fade finishes the panel wall is sent to screen 415.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Screen414 : MonoBehaviour {
	public GameObject m_WelcomeImageObj;
	public GameObject m_FlashImageObj;
	float m_Timer;
	bool m_OnWait;
	// Start is called before the first frame update
	void Start () {
		m_WelcomeImageObj.SetActive(false);
		m_FlashImageObj.SetActive(false);

		RoomController roomCon = GameObject.FindWithTag("RoomController").GetComponent<RoomController>();
		roomCon.OpenDoor(OpenDoorCallback);
	}
	
	void OpenDoorCallback()
	{
		m_WelcomeImageObj.SetActive(true);

		m_Timer = 0.0f;
		m_OnWait = true;
	}

	// Update is called once per frame
	void Update () {
		// The timer only runs after OpenDoorCallback sets the flag. Clearing the flag before
		// calling FlashImage means the fade starts only once.
		if(m_OnWait == true) {
			m_Timer += Time.deltaTime;
			if(m_Timer > 3.0f) {
				m_OnWait = false;
				FlashImage();
			}
		}
	}

	void FlashImage()
	{
		m_FlashImageObj.SetActive(true);

		Image image = m_FlashImageObj.GetComponent<Image>();
		// Alpha is set to zero first so the tween always starts from fully transparent.
		image.color = new Color32(255, 255, 255, 0);
		DOTween.To(()=> image.color, color=> image.color = color, new Color32(255, 255, 255, 255), 2.5f)
			 .OnComplete(() => {
						GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", Const.ScreenNo.SCREEN_415);
				 });
	}
}

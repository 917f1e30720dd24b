/*
 * Hides the screen button and asks the room controller to open the TanaB door. The button is shown
 * only when the opening completes.
 */
using UnityEngine;

public class Screen522 : MonoBehaviour {
	public GameObject m_ScreenButtonObj;
	 
	// Use this for initialization
	void Start () {
		m_ScreenButtonObj.SetActive(false);

		RoomController roomCon = GameObject.FindWithTag("RoomController").GetComponent<RoomController>();
		roomCon.OpenTanaBTobira(OpenTanaBTobiraComplete);
	}
	
	void OpenTanaBTobiraComplete()
	{
		m_ScreenButtonObj.SetActive(true);
	}
}

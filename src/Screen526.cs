/*
 * Hides the screen button and asks the room controller to open the TanaA door. The button is shown
 * once the door's completion callback runs.
 */
using UnityEngine;

public class Screen526 : MonoBehaviour {
	public GameObject m_ScreenButtonObj;

	// Use this for initialization
	void Start () {
		m_ScreenButtonObj.SetActive(false);

		RoomController roomCon = GameObject.FindWithTag("RoomController").GetComponent<RoomController>();
		roomCon.OpenTanaATobira(OpenTanaATobiraComplete);
	}
	
	void OpenTanaATobiraComplete()
	{
		m_ScreenButtonObj.SetActive(true);
	}
}

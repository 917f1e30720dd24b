/*
 * Asks the UI controller to show the zoomed book board when the book button is tapped.
 */
using UnityEngine;

public class Screen520 : MonoBehaviour {
	public void OnOpenBookButton()
	{
		GameObject uiConObj = GameObject.FindWithTag("UIController");
		uiConObj.SendMessage("DispZoomBookBoard");
	}
}

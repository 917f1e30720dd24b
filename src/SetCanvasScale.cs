/*
 * On start, sets the sibling CanvasScaler to match width (0) when CheckAspect919 returns true;
 * otherwise it leaves the scaler as it is.
 */
using UnityEngine;

public class SetCanvasScale : MonoBehaviour {

	void Start () {

		GetAspect _getAspect = new GetAspect ();
		if (_getAspect.CheckAspect919() == true) {
			gameObject.GetComponent<UnityEngine.UI.CanvasScaler> ().matchWidthOrHeight = 0f;
		}
	}

}

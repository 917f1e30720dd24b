using UnityEngine;

/// <summary>
/// Tells the screen shape from Screen.width and Screen.height: a 3:4 tablet-like screen, or a tall
/// 9:19 phone.
/// </summary>
public class GetAspect {

	//===================================================
	// 3:4（幅/高さ 0.7以上）
	//===================================================
	public bool CheckAspect34() {
		return (float)Screen.width / Screen.height >= 0.7f;
	}

	//===================================================
	// 9:19（幅/高さ 0.5未満）
	//===================================================
	public bool CheckAspect919() {
		return (float)Screen.width / Screen.height < 0.5f;
	}
}

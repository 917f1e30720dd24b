// Stand-in for the ADG ad SDK's Unity plug-in (banner ads): no network; it keeps whether the
// banner is shown and logs what it is told.
using UnityEngine;

public static class ADGUnitySDK
{
	public static bool bannerShown { get; private set; }
	public static void showADG() { bannerShown = true; }
	public static void hideADG() { bannerShown = false; }
	public static void finishADG() { bannerShown = false; Debug.Log("ADG finished"); }
}

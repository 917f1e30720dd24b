// Stand-in for the AndroidSocialGate share plug-in: prints the share text it is given.
using UnityEngine;

public static class AndroidSocialGate
{
	public static void StartShareIntent(string caption, string message, Texture2D texture, string packageNamePattern)
	{
		Debug.Log("Share: " + message);
	}
}

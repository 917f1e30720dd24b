// Stand-in for the app store's in-app review service (the store's own rating dialog over the
// game): no store here; it counts and prints that a review was requested.
using UnityEngine;

public static class StoreReview
{
	/// <summary>How many reviews were requested.</summary>
	public static int requested;

	public static void RequestReview()
	{
		requested++;
		Debug.Log("Store review requested");
	}
}

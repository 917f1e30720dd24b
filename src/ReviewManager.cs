/*
 * Scene singleton whose request method forwards straight to StoreReview.RequestReview, and which
 * exposes a read-only in-app review flag.
 */
using UnityEngine;

public class ReviewManager : SingletonMonoBehaviour<ReviewManager>
{
	[SerializeField]
	[Header("-----各OSのID-----")]
	private int _iosID = 0;

	[SerializeField]
	private string _androidID = "com.example.app";

	private bool _canReviewInApp;
	public bool CanReviewInApp
	{
		get{
			return _canReviewInApp;
		}
	}

	protected override void Init()
	{
		base.Init();
	}

	public void RequestReview()
	{
		StoreReview.RequestReview();
	}
}

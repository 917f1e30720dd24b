// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): no network. A load succeeds unless
// the static switch failLoads is set (only a test or the host sets it); Show raises the SDK's
// events in their order: opening/started, rewarded, closed.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public static class AdStandIn
	{
		/// <summary>When true, every load fails (so the error paths can run).</summary>
		public static bool failLoads;
		/// <summary>How many videos and interstitials were shown.</summary>
		public static int shown;
	}

	public enum PurchaseResolutionType { Canceled, Failure, Invalid, Success }

	public class AdRequest
	{
		public class Builder
		{
			public Builder AddTestDevice(string deviceId) { return this; }
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class Reward : EventArgs
	{
		public string Type { get; set; }
		public double Amount { get; set; }
	}

	public class InterstitialAd
	{
		bool m_Loaded;
		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;

		public InterstitialAd(string adUnitId) { }

		public void LoadAd(AdRequest request)
		{
			m_Loaded = !AdStandIn.failLoads;
			if (m_Loaded) OnAdLoaded?.Invoke(this, EventArgs.Empty);
			else OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "No fill" });
		}

		public bool IsLoaded() { return m_Loaded; }

		public void Show()
		{
			if (!m_Loaded) return;
			m_Loaded = false;
			AdStandIn.shown++;
			Debug.Log("Interstitial ad shown");
			OnAdOpening?.Invoke(this, EventArgs.Empty);
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}

		public void Destroy() { m_Loaded = false; }
	}

	public class RewardBasedVideoAd
	{
		static RewardBasedVideoAd s_Instance;
		bool m_Loaded;
		public static RewardBasedVideoAd Instance { get { return s_Instance ?? (s_Instance = new RewardBasedVideoAd()); } }

		static RewardBasedVideoAd() { Host.onReset += () => s_Instance = null; }

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdStarted;
		public event EventHandler<Reward> OnAdRewarded;
		public event EventHandler<EventArgs> OnAdClosed;

		public void LoadAd(AdRequest request, string adUnitId)
		{
			m_Loaded = !AdStandIn.failLoads;
			if (m_Loaded) OnAdLoaded?.Invoke(this, EventArgs.Empty);
			else OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "No fill" });
		}

		public bool IsLoaded() { return m_Loaded; }

		public void Show()
		{
			if (!m_Loaded) return;
			m_Loaded = false;
			AdStandIn.shown++;
			Debug.Log("Rewarded video shown");
			OnAdOpening?.Invoke(this, EventArgs.Empty);
			OnAdStarted?.Invoke(this, EventArgs.Empty);
			OnAdRewarded?.Invoke(this, new Reward { Type = "reward", Amount = 1 });
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}
	}
}

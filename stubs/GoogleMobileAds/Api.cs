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

	/// <summary>What both ad kinds share: a load that succeeds unless failLoads is set, and a
	/// Show that uses the loaded ad up.</summary>
	public abstract class StandInAd
	{
		protected bool m_Loaded;
		readonly string m_ShownLine;
		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;

		protected StandInAd(string shownLine) { m_ShownLine = shownLine; }

		protected void Load()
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
			Debug.Log(m_ShownLine);
			OnAdOpening?.Invoke(this, EventArgs.Empty);
			Shown();
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}

		protected virtual void Shown() { }
	}

	public class InterstitialAd : StandInAd
	{
		public InterstitialAd(string adUnitId) : base("Interstitial ad shown") { }

		public void LoadAd(AdRequest request) { Load(); }

		public void Destroy() { m_Loaded = false; }
	}

	public class RewardBasedVideoAd : StandInAd
	{
		static RewardBasedVideoAd s_Instance;
		public static RewardBasedVideoAd Instance { get { return s_Instance ?? (s_Instance = new RewardBasedVideoAd()); } }

		static RewardBasedVideoAd() { Host.onReset += () => s_Instance = null; }
		RewardBasedVideoAd() : base("Rewarded video shown") { }

		public event EventHandler<EventArgs> OnAdStarted;
		public event EventHandler<Reward> OnAdRewarded;

		public void LoadAd(AdRequest request, string adUnitId) { Load(); }

		protected override void Shown()
		{
			OnAdStarted?.Invoke(this, EventArgs.Empty);
			OnAdRewarded?.Invoke(this, new Reward { Type = "reward", Amount = 1 });
		}
	}
}

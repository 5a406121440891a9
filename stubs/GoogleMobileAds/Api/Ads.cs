// Stand-in for the Google Mobile Ads SDK's classes that the game calls (an ad network service, not
// served here). Nothing is requested or displayed: an ad loads at once and each ad shown is
// recorded in AdNetwork.Shown, until a banner is destroyed. AdPosition and the client interfaces
// are the project's own.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
	public static class AdNetwork
	{
		public static readonly List<string> Shown = new List<string>();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public class BannerView
	{
		readonly string adUnitId;
		readonly AdPosition position;
		bool loaded;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.position = position;
		}

		public void LoadAd(AdRequest request) => loaded = true;

		public void Show()
		{
			if (loaded)
				AdNetwork.Shown.Add(Entry);
		}

		public void Destroy() => AdNetwork.Shown.Remove(Entry);

		string Entry => $"banner {adUnitId} at {position}";
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request) => loaded = true;

		public bool IsLoaded() => loaded;

		// Once shown, the ad is used up.
		public void Show()
		{
			if (!loaded)
				return;
			loaded = false;
			AdNetwork.Shown.Add($"interstitial {adUnitId}");
		}

		public void Destroy() => loaded = false;
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}
}

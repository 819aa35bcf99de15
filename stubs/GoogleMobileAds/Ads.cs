// Stand-in for the Google Mobile Ads plugin and SDK: AdSize, AdRequest, BannerView and
// InterstitialAd do their work through GoogleMobileAdsClient. There is no network: a load counts
// as done at once, and each change of what is on screen is logged. Not Google's code.
using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize(320, 50);

		public readonly int Width;
		public readonly int Height;

		public AdSize(int width, int height)
		{
			Width = width;
			Height = height;
		}
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class BannerView
	{
		readonly IGoogleMobileAdsBannerClient client = new GoogleMobileAdsClient(null);

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			client.CreateBannerView(adUnitId, adSize, position);
		}

		/// <summary>
		/// A banner shows as soon as it has loaded.
		/// </summary>
		public void LoadAd(AdRequest request)
		{
			client.LoadAd(request);
			client.ShowBannerView();
		}

		public void Destroy()
		{
			client.DestroyBannerView();
		}
	}

	public class InterstitialAd : IAdListener
	{
		readonly IGoogleMobileAdsInterstitialClient client;

		public event EventHandler<EventArgs> AdLoaded;

		public InterstitialAd(string adUnitId)
		{
			client = new GoogleMobileAdsClient(this);
			client.CreateInterstitialAd(adUnitId);
		}

		public void LoadAd(AdRequest request)
		{
			client.LoadAd(request);
		}

		public void Show()
		{
			client.ShowInterstitial();
		}

		public void Destroy()
		{
			client.DestroyInterstitial();
		}

		public void FireAdLoaded()
		{
			if (AdLoaded != null)
			{
				AdLoaded(this, EventArgs.Empty);
			}
		}

		// The game listens to no other ad event.
		public void FireAdFailedToLoad(string message)
		{
		}

		public void FireAdOpened()
		{
		}

		public void FireAdClosing()
		{
		}

		public void FireAdClosed()
		{
		}

		public void FireAdLeftApplication()
		{
		}
	}
}

namespace GoogleMobileAds.Common
{
	using GoogleMobileAds.Api;
	using UnityEngine;

	/// <summary>
	/// Keeps what the ad is doing on screen and logs each change.
	/// </summary>
	internal class GoogleMobileAdsClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
	{
		readonly IAdListener listener;
		string kind;
		string state;

		public GoogleMobileAdsClient(IAdListener listener)
		{
			this.listener = listener;
		}

		void Change(string newState)
		{
			state = newState;
			Debug.Log("ad: " + kind + " " + state);
		}

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			kind = "banner " + adSize.Width + "x" + adSize.Height + " at " + position;
			Change("created for " + adUnitId);
		}

		public void CreateInterstitialAd(string adUnitId)
		{
			kind = "interstitial";
			Change("created for " + adUnitId);
		}

		public void LoadAd(AdRequest request)
		{
			Change("loaded");
			if (listener != null)
			{
				listener.FireAdLoaded();
			}
		}

		public void ShowBannerView()
		{
			Change("shown");
		}

		public void HideBannerView()
		{
			Change("hidden");
		}

		public void DestroyBannerView()
		{
			Change("destroyed");
		}

		public bool IsLoaded()
		{
			return state == "loaded";
		}

		public void ShowInterstitial()
		{
			if (IsLoaded())
			{
				Change("shown");
			}
		}

		public void DestroyInterstitial()
		{
			Change("destroyed");
		}
	}
}

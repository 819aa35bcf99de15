using System;
using GoogleMobileAds.Api;

/// <summary>
/// Puts up and takes down the game's ads: a banner on the splash screen, an interstitial at the
/// first stage.
/// </summary>
public static class AdsAddDestroy {

	// Google's published test ad units.
	private const string bannerAdUnitId = "ca-app-pub-3940256099942544/6300978111";
	private const string interstitialAdUnitId = "ca-app-pub-3940256099942544/1033173712";

	private static BannerView bannerView;
	private static InterstitialAd interstitial;

	public static void adddAds()
	{
		bannerView = new BannerView(bannerAdUnitId, AdSize.Banner, AdPosition.Bottom);
		bannerView.LoadAd(new AdRequest.Builder().Build());
	}

	/// <summary>
	/// Takes down the ads that are up.
	/// </summary>
	public static void destroyAds()
	{
		if (bannerView != null) {
			bannerView.Destroy();
			bannerView = null;
		}
		if (interstitial != null) {
			interstitial.Destroy();
			interstitial = null;
		}
	}

	/// <summary>
	/// Requests an interstitial and shows it once it has loaded.
	/// </summary>
	public static void adsRequestInterstitial()
	{
		interstitial = new InterstitialAd(interstitialAdUnitId);
		interstitial.AdLoaded += showInterstitial;
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	private static void showInterstitial(object sender, EventArgs args)
	{
		((InterstitialAd)sender).Show();
	}
}

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Defines the interstitial ad client interface.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Creates an interstitial.
        /// </summary>
        /// <param name="adUnitId">Ad unit ID.</param> 
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Loads an ad.
        /// </summary>
        /// <param name="request">Ad request.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Returns whether the interstitial is loaded.
        /// </summary>
        /// <returns>Returns whether the interstitial is loaded.</returns>
        bool IsLoaded();

        /// <summary>
        /// Shows the interstitial ad.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroyes the interstitial ad.
        /// </summary>
        void DestroyInterstitial();
    }
}

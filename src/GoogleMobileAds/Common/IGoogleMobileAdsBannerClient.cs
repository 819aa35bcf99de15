using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Defines the banner client interface.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Creates a banner view.
        /// </summary>
        /// <param name="adUnitId">Ad request.</param>
        /// <param name="adSize">Ad size.</param>
        /// <param name="position">Ad view position.</param>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Loads an ad.
        /// </summary>
        /// <param name="request">Ad request.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Display banner view.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hide banner view.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroy banner view.
        /// </summary>
        void DestroyBannerView();
    }
}

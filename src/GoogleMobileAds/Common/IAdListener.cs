namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Defines Ad lifecycle event listener.
    /// </summary>
    internal interface IAdListener
    {
        void FireAdLoaded();

        void FireAdFailedToLoad(string message);

        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();

        void FireAdLeftApplication(); 
    }
}

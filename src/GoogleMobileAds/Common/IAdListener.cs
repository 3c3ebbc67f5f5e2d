namespace GoogleMobileAds.Common
{
    // Defines the AdListener callback interface.
    internal interface IAdListener
    {
        void FireAdLoaded();

        // The message indicates the cause of the error.
        void FireAdFailedToLoad(string message);

        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();

        void FireAdLeftApplication();
    }
}

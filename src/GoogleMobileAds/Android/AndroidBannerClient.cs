/*
 * Hands each banner call on to the phone's ads SDK, and the SDK's answers on to the listener.
 */
using AdsSdk;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Android
{
    internal class AndroidBannerClient : IGoogleMobileAdsBannerClient
    {
        private IAdListener listener;
        /// <summary>
        /// Null until CreateBannerView runs, so that call must come before LoadAd, ShowBannerView,
        /// HideBannerView or DestroyBannerView, which all use it.
        /// </summary>
        private Ad bannerView;

        public AndroidBannerClient(IAdListener listener)
        {
            this.listener = listener;
        }

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            // The format joins the size and the position, for example "SmartBanner Bottom", and
            // true marks the ad as a banner.
            this.bannerView = new Ad(adUnitId, adSize + " " + position, true);
            // The SDK's answers go straight to the listener given to the constructor, so a load's
            // result reaches that listener's Fire methods.
            this.bannerView.onLoaded = listener.FireAdLoaded;
            this.bannerView.onFailed = listener.FireAdFailedToLoad;
        }

        /// <summary>
        /// Loading only hands the ad to the SDK. The result comes later, through the callbacks set
        /// in CreateBannerView.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            this.bannerView.Load();
        }

        public void ShowBannerView()
        {
            this.bannerView.Show();
        }

        public void HideBannerView()
        {
            this.bannerView.Hide();
        }

        public void DestroyBannerView()
        {
            this.bannerView.Destroy();
        }
    }
}

/*
 * Hands each interstitial call on to the phone's ads SDK, and the SDK's answers on to the listener.
 */
using AdsSdk;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Android
{
    internal class AndroidInterstitialClient : IGoogleMobileAdsInterstitialClient
    {
        private IAdListener listener;
        /// <summary>
        /// Null until CreateInterstitialAd runs, so that call must come before the other methods,
        /// which all use it.
        /// </summary>
        private Ad interstitial;

        public AndroidInterstitialClient(IAdListener listener)
        {
            this.listener = listener;
        }

        public void CreateInterstitialAd(string adUnitId)
        {
            // false marks the ad as not a banner, and the listener's FireAdLoaded and
            // FireAdFailedToLoad receive the SDK's answers.
            this.interstitial = new Ad(adUnitId, "full screen", false);
            this.interstitial.onLoaded = listener.FireAdLoaded;
            this.interstitial.onFailed = listener.FireAdFailedToLoad;
        }

        /// <summary>
        /// The result of a load comes later, through the callbacks wired in CreateInterstitialAd,
        /// not from this call.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            this.interstitial.Load();
        }

        /// <summary>
        /// Reads the SDK ad's loaded flag, which a caller can check before ShowInterstitial.
        /// </summary>
        public bool IsLoaded()
        {
            return this.interstitial.loaded;
        }

        public void ShowInterstitial()
        {
            this.interstitial.Show();
        }

        public void DestroyInterstitial()
        {
            this.interstitial.Destroy();
        }
    }
}

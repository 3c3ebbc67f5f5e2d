/*
 * A full-screen interstitial ad: hands each call on to its client.
 */
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public class InterstitialAd : AdListener
    {
        private IGoogleMobileAdsInterstitialClient client;

        public InterstitialAd(string adUnitId)
        {
            // The client gets this ad as its listener and creates the SDK ad at once, so later
            // LoadAd and Show calls reach an existing ad.
            this.client = GoogleMobileAdsClientFactory.GetGoogleMobileAdsInterstitialClient(this);
            this.client.CreateInterstitialAd(adUnitId);
        }

        public void LoadAd(AdRequest request)
        {
            this.client.LoadAd(request);
        }

        public void Show()
        {
            this.client.ShowInterstitial();
        }
    }
}

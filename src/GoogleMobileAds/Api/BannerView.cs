/*
 * A banner ad: hands each call on to its client.
 */
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public class BannerView : AdListener
    {
        private IGoogleMobileAdsBannerClient client;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            // The factory is given this banner as its listener, so the client's answers raise this
            // object's events. The banner ad is then created at once, so LoadAd, Show and Hide
            // have something to act on.
            this.client = GoogleMobileAdsClientFactory.GetGoogleMobileAdsBannerClient(this);
            this.client.CreateBannerView(adUnitId, adSize, position);
        }

        public void LoadAd(AdRequest request)
        {
            this.client.LoadAd(request);
        }

        public void Show()
        {
            this.client.ShowBannerView();
        }

        public void Hide()
        {
            this.client.HideBannerView();
        }
    }
}

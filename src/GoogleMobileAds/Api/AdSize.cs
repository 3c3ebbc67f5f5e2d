namespace GoogleMobileAds.Api
{
    // A smart banner spans the full width of the screen.
    public enum AdSize
    {
        SmartBanner
    }
}

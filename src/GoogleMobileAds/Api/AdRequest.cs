namespace GoogleMobileAds.Api
{
    // A request for an ad, made by its Builder.
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }
}

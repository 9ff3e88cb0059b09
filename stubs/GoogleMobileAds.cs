// Stand-in for the Google Mobile Ads native ad loader (GoogleMobileAds.Api): a loader is built and
// asked to load; with no ad server here, nothing arrives.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class AdLoader
    {
        public class Builder
        {
            public Builder(string adUnitId)
            {
            }

            public Builder ForCustomNativeAd(string templateId) { return this; }
            public AdLoader Build() { return new AdLoader(); }
        }

        public void LoadAd(AdRequest request)
        {
        }
    }
}

using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// Enumerator type of a native ad
    public enum NativeAdType
    {
        /// Custom native ad type
        CustomTemplate,
    };
}

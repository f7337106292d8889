using GoogleMobileAds.Api;

namespace GoogleMobileAds.iOS
{
    ///<summary>
    /// This structure contains an ad loader's target Native Ad Types.
    ///</summary>
    public struct NativeAdTypes
    {
        /// <summary>
        /// Each flag asks the loader for that ad type, and several may be set.
        /// </summary>
        public bool CustomTemplateAd;
        public bool AppInstallAd;
        public bool ContentAd;
    }
}

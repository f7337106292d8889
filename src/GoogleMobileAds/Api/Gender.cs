using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// Denotes the gender of an app's user
    public enum Gender
    {
        
        /// Unknown
        Unknown,
        
        /// Male
        Male,
        
        /// Female
        Female
    };
}

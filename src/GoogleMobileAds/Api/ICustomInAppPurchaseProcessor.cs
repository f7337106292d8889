using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// Custom in app purchase processor
    public interface ICustomInAppPurchaseProcessor
    {
        /// Process an in-app purchase
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}

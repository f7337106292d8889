using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// Result object for an in-app purchase
    public interface IInAppPurchaseResult
    {

        /// ID of th product for the purchase
        string ProductId { get; }
        
        /// Manually ensure that the purchase is finished
        void FinishPurchase();
    }
}

using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// Custom in-app purchase product
    public interface ICustomInAppPurchase
    {
        /// ID of the product
        string ProductId { get; }
        
        /// Record resolution
        void RecordResolution(PurchaseResolutionType resolution);
    }
}

using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// Default in-app purchase processor
    public interface IDefaultInAppPurchaseProcessor
    {
        /// Process a completed in-app purchase
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);
    
        /// Predicate on ProductId to determine validity of purchase
        bool IsValidPurchase(string sku);
        
        /// Pubilc Key for validating server signed receipt
        string AndroidPublicKey { get; }
    }
}

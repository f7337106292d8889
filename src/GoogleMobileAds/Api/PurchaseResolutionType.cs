using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	/// Determines the result of an in-app purchase
	public enum PurchaseResolutionType {
		///<summary>
		/// Purchase failed
		/// </summary>
		Failure = 0,
		
		///<summary>
		/// Purchase was succesful
		/// </summary>
		Success,

		///<summary>
		/// Purchase was cancelled by the user
		/// </summary>
		Cancelled,
		///<summary>
		/// Purchase was attempted for a invaalid product SKU
		/// </summary>
		InvalidProduct
	}
}

using System.Collections.Generic;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // This interface allows a custom template ad to communicate to the native
    // custom native Ad.
	internal interface ICustomNativeTemplateClient
    {
        // Gets the template id for this ad.
        string GetTemplateId();

        // Gets the image byte array for the given asset key.
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Lists the asset keys this ad carries. These are the names that GetText,
        /// GetImageByteArray and PerformClick take.
        /// </summary>
        List<string> GetAvailableAssetNames();

        // Gets the text for the given asset key.
        string GetText(string key);

        // Registers an asset that should be clicked for this ad.
        void PerformClick(string assetName);

        // Record impression for this ad.
        void RecordImpression();
    }
}

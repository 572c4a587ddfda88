using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    // Common interface for the calls from CustomNativeAd to its client.
    public interface ICustomNativeTemplateClient
    {
        // Retrieves the ID of the template used to render this CustomNativeTemplateAd.
        string GetTemplateId();

        // Retrieves the custom image asset for the given key.
        byte[] GetImageByteArray(string key);

        // Retrieves the set of available image asset names.
        List<string> GetAvailableAssetNames();

        // Retrieves the custom text asset for the given key.
        string GetText(string key);

        // Performs a click for the given custom asset.
        void PerformClick(string assetName);

        // Records an impression.
        void RecordImpression();
    }
}

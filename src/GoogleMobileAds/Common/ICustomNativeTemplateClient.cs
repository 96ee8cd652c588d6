using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Reads one loaded template ad. Valid keys and asset names are the ones returned by
    /// GetAvailableAssetNames.
    /// </summary>
    internal interface ICustomNativeTemplateClient
    {
        // Retrieves the ID of the custom native template.
        string GetTemplateId();

        // Retrieves the image asset for the given key as a byte[].
        byte[] GetImageByteArray(string key);

        // Retrieves a list of all the asset names in the ad.
        List<string> GetAvailableAssetNames();

        // Returns the string value for the given key.
        string GetText(string key);

        // Records a click event.
        void PerformClick(string assetName);

        // Records impression.
        void RecordImpression();
    }
}

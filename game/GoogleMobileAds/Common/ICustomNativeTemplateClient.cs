/*
 * Declares access to a loaded custom native template ad: its template id, text and image assets
 * looked up by key, and click and impression reporting.
 */
#pragma warning disable 1591

using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    internal interface ICustomNativeTemplateClient
    {
        string GetTemplateId();

        byte[] GetImageByteArray(string key);

        List<string> GetAvailableAssetNames();

        string GetText(string key);

        void PerformClick(string assetName);

        void RecordImpression();
    }
}

#pragma warning disable 1591

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Simple type description of a native ad.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Indicates a custom native ad.
        /// </summary>
        CustomTemplate,
    }
}

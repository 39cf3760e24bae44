using GoogleMobileAds.iOS;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// ICustomInAppPurchase
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product id of the purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Records the resolution of the associated purchase.
        /// </summary>
        /// <param name="resolution">Resolution type</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}

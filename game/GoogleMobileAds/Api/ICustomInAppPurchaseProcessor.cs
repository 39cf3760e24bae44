using GoogleMobileAds.iOS;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// ICustomInAppPurchaseProcessor
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Process an In App Purchase.
        /// </summary>
        /// <param name="purchase">ICustomInAppPurchase</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}

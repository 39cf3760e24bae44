using GoogleMobileAds.iOS;

namespace GoogleMobileAds.Api
{
    /// <summary> Wrapper for In App Purchasing. </summary>
    public interface IInAppPurchaseResult
    {
		/// <summary> Get the product id of the in app purchase. </summary>
		string ProductId { get; }

		/// <summary> Marks the purchase as acknowledged in the Google Play Store. </summary>
        void FinishPurchase();
    }
}

namespace GoogleMobileAds.Api
{
    /// <summary>Callback for default In App Purchase product availability.
    /// Publich key refers to the applications public key on Google Play Android.</summary>
    public interface IDefaultInAppPurchaseProcessor
    {
		/// <summary> Process a completed In App Purchase. </summary>
        void ProcessCompletedInAppPurchase (IInAppPurchaseResult result);

		/// <summary> Determines a valid SKU for the default in app purchasing. </summary>
		bool IsValidPurchase (string sku);

        /// <summary>
        /// Gets the android public key.
        /// </summary>
        string AndroidPublicKey { get; }
    }
}

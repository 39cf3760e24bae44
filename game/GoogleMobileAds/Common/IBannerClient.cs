#pragma warning disable 1591

using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform banner contract. Ad unit, size and position are given only at CreateBannerView; the
    /// load, show, hide and destroy calls take no view argument, so they act on that one view.
    /// </summary>
    internal interface IBannerClient
    {
        // Occurs when an ad is received.
        event EventHandler<EventArgs> OnAdLoaded;

        // Occurs when an ad has an error.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Occurs when an ad opens an overlay that covers the screen.
        event EventHandler<EventArgs> OnAdOpening;

        // Occurs when the user exits an ad opened by this ad view.
        event EventHandler<EventArgs> OnAdClosed;

        // Occurs when the users would leave the app (via tapping on the ad).
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates the banner view.
        void CreateBannerView(string adUnitId, AdSize adSize,
                              AdPosition position);

        // Loads an ad.
        void LoadAd(AdRequest request);

        // Shows the ad view.
        void ShowBannerView();

        // Hides the ad view.
        void HideBannerView();

        // Destroys the ad view.
        void DestroyBannerView();
    }
}

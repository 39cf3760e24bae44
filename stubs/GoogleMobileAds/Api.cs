// Stand-in for the Google Mobile Ads plugin's types that its contracts in
// game/GoogleMobileAds name. Nothing in the game calls them, so they carry no
// members. Not the plugin's code.
using System;

namespace GoogleMobileAds.Api
{
    public class AdSize { }

    public class AdRequest { }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class CustomNativeEventArgs : EventArgs { }
}

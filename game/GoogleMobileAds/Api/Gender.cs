/*
 * Lists gender values; Unknown is first, so it is the default.
 */
#pragma warning disable 1591

namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}

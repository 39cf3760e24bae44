/*
 * Lists the outcomes with which an in-app purchase can be resolved.
 */
#pragma warning disable 1591

namespace GoogleMobileAds.Api
{
    public enum PurchaseResolutionType
    {
        Failure,
        Success,
        Cancelled,
        InvalidProduct,
    }
}

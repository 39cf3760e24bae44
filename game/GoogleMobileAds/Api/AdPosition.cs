/*
 * Names the anchor positions a banner view can be created at.
 */
#pragma warning disable 1591


namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
    }
}

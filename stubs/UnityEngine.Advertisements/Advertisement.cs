// Stand-in for Unity's ad service: an ad is always ready and is over as soon as it is shown.
// Not Unity's code; no ad network is reached.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        /// <summary>How many ads were shown: the stand-in's record, not Unity's.</summary>
        public static int shownCount;
        public static bool isShowing => false;

        public static bool IsReady() => true;
        public static void Show() => shownCount++;
    }
}

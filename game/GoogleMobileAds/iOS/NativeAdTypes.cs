using System.Runtime.InteropServices;

namespace GoogleMobileAds.iOS
{
    /// <summary>Lists available native ad types.</summary>
    [StructLayout (LayoutKind.Sequential)]
    public struct NativeAdTypes
    {
        /// <summary> Native ad type refers to custom ad types. </summary>
        public bool CustomTemplateAd;

        /// <summary> Native ad type refers to app install ad types. </summary>
		public bool AppInstallAd;

		/// <summary> Native ad type refers to content ad types. </summary>
		public bool ContentAd;
    }
}

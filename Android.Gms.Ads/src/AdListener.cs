/*
 * Lets a handle coming back from Java, such as the one BaseAdView.AdListener returns, become a
 * managed AdListener; the class declares only its class lookup and the handle constructor, and no
 * calls of its own.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Ads {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.gms.ads']/class[@name='AdListener']"
	[global::Android.Runtime.Register ("com/google/android/gms/ads/AdListener", DoNotGenerateAcw=true)]
	public partial class AdListener : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass fills java_class_handle on first use and returns the cached handle
				// after that, so the class lookup runs only once.
				return JNIEnv.FindClass ("com/google/android/gms/ads/AdListener", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AdListener); }
		}

		protected AdListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

/*
 * Wraps a Java object known only to implement NetworkExtras, checking its type on construction and
 * holding a reference to its concrete Java class.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Ads.Mediation {
	[global::Android.Runtime.Register ("com/google/android/gms/ads/mediation/NetworkExtras", DoNotGenerateAcw=true)]
	internal class INetworkExtrasInvoker : global::Java.Lang.Object, INetworkExtras {

		/// <summary>
		/// Interface class, used only by Validate.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/android/gms/ads/mediation/NetworkExtras");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (INetworkExtrasInvoker); }
		}

		/// <summary>
		/// Global reference to the object's runtime class, set in the constructor and released in
		/// Dispose.
		/// </summary>
		IntPtr class_ref;

		public static INetworkExtras GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<INetworkExtras> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor keeps the handle, so a wrong-typed object throws
		/// InvalidCastException naming its Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.android.gms.ads.mediation.NetworkExtras"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public INetworkExtrasInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, so it is promoted to a global reference
			// and the local one is deleted at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
	}
}

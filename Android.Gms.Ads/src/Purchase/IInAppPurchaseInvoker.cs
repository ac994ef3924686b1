/*
 * Lets managed code call a Java InAppPurchase object, and lets Java call managed implementations
 * of that interface. Outgoing calls look up method IDs on the object's own class, held as a global
 * reference, and pass arguments through JValue buffers. Incoming calls arrive through the static
 * n_ methods. Their delegates are created once by the Get...Handler methods and cached in the cb_
 * fields.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Ads.Purchase {
	[global::Android.Runtime.Register ("com/google/android/gms/ads/purchase/InAppPurchase", DoNotGenerateAcw=true)]
	internal partial class IInAppPurchaseInvoker : global::Java.Lang.Object, IInAppPurchase {

		/// <summary>
		/// Interface class, used only by Validate to test incoming handles.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/android/gms/ads/purchase/InAppPurchase");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IInAppPurchaseInvoker); }
		}

		/// <summary>
		/// Per-instance global reference to the object's concrete class, released and reset to zero
		/// in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static IInAppPurchase GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IInAppPurchase> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects an object that is not an InAppPurchase before the base constructor takes its
			// handle.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.android.gms.ads.purchase.InAppPurchase"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IInAppPurchaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one so it stays valid beyond this
			// call, and the local one is then deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate for Java's getProductId callback, built on the first request and reused after
		/// that.
		/// </summary>
		static Delegate cb_getProductId;
#pragma warning disable 0169
		static Delegate GetGetProductIdHandler ()
		{
			if (cb_getProductId == null)
				cb_getProductId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProductId);
			return cb_getProductId;
		}

		/// <summary>
		/// Entry point when Java calls getProductId on a managed implementation. DoNotTransfer
		/// leaves native__this owned by the caller, and the managed ProductId is returned as a new
		/// Java string.
		/// </summary>
		static IntPtr n_GetProductId (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Ads.Purchase.IInAppPurchase __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Purchase.IInAppPurchase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ProductId);
		}
#pragma warning restore 0169

		/// <summary>
		/// An instance field rather than a static one, because the ID is looked up on this object's
		/// own class_ref.
		/// </summary>
		IntPtr id_getProductId;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.ads.purchase']/interface[@name='InAppPurchase']/method[@name='getProductId' and count(parameter)=0]"
		public string ProductId {
			get {
				if (id_getProductId == IntPtr.Zero)
					id_getProductId = JNIEnv.GetMethodID (class_ref, "getProductId", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getProductId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_recordPlayBillingResolution_I;
#pragma warning disable 0169
		static Delegate GetRecordPlayBillingResolution_IHandler ()
		{
			if (cb_recordPlayBillingResolution_I == null)
				cb_recordPlayBillingResolution_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_RecordPlayBillingResolution_I);
			return cb_recordPlayBillingResolution_I;
		}

		static void n_RecordPlayBillingResolution_I (IntPtr jnienv, IntPtr native__this, int billingResponseCode)
		{
			// The Java int is forwarded unchanged to the managed implementation.
			global::Android.Gms.Ads.Purchase.IInAppPurchase __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Purchase.IInAppPurchase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RecordPlayBillingResolution (billingResponseCode);
		}
#pragma warning restore 0169

		IntPtr id_recordPlayBillingResolution_I;
		public unsafe void RecordPlayBillingResolution (int billingResponseCode)
		{
			if (id_recordPlayBillingResolution_I == IntPtr.Zero)
				id_recordPlayBillingResolution_I = JNIEnv.GetMethodID (class_ref, "recordPlayBillingResolution", "(I)V");
			// The code goes into a one-slot JValue buffer, so Java receives exactly the int passed
			// in.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (billingResponseCode);
			JNIEnv.CallVoidMethod (Handle, id_recordPlayBillingResolution_I, __args);
		}

		static Delegate cb_recordResolution_I;
#pragma warning disable 0169
		static Delegate GetRecordResolution_IHandler ()
		{
			if (cb_recordResolution_I == null)
				cb_recordResolution_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_RecordResolution_I);
			return cb_recordResolution_I;
		}

		/// <summary>
		/// Same path as n_RecordPlayBillingResolution_I, calling RecordResolution instead.
		/// </summary>
		static void n_RecordResolution_I (IntPtr jnienv, IntPtr native__this, int resolution)
		{
			global::Android.Gms.Ads.Purchase.IInAppPurchase __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Purchase.IInAppPurchase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RecordResolution (resolution);
		}
#pragma warning restore 0169

		IntPtr id_recordResolution_I;
		public unsafe void RecordResolution (int resolution)
		{
			// Looked up on class_ref on first use, like id_getProductId.
			if (id_recordResolution_I == IntPtr.Zero)
				id_recordResolution_I = JNIEnv.GetMethodID (class_ref, "recordResolution", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (resolution);
			JNIEnv.CallVoidMethod (Handle, id_recordResolution_I, __args);
		}
	}
}

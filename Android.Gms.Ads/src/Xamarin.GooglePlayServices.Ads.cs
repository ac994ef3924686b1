/*
 * Binds a managed class to a Java ad view class through JNI. Each property getter and method looks
 * up its Java method ID on first use, caches it in a static field, and then calls it on this
 * object's Java handle. The Java class handle is also looked up lazily, and every ID lookup shares
 * it. Object results are wrapped as managed objects that take over the returned local reference,
 * and strings are copied into managed strings. The InAppPurchase event creates one listener
 * implementor, keeps it through a weak reference and installs it as the purchase listener,
 * clearing the listener again when the implementor has no handlers left.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Ads {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.gms.ads']/class[@name='AdView']"
	[global::Android.Runtime.Register ("com/google/android/gms/ads/AdView", DoNotGenerateAcw=true)]
	public sealed class AdView : global::Android.Gms.Ads.BaseAdView {

		/// <summary>
		/// Cached global handle for the Java class, filled by FindClass on first access and reused
		/// after that.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Declared new so that lookups made here resolve against this Java class rather than the
		/// base binding's class.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/android/gms/ads/AdView", ref java_class_handle);
			}
		}

		/// <summary>
		/// The class and type reported here are what the binding runtime compares against an
		/// instance's actual type when it dispatches calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AdView); }
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists; transfer says whether this wrapper
		/// takes over the reference or copies it.
		/// </summary>
		internal AdView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Each static IntPtr below caches one JNI method ID and stays IntPtr.Zero until the member
		/// that uses it first runs.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		static IntPtr id_ctor_Landroid_content_Context_;
		static IntPtr id_getAdListener;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.android.gms.ads']/class[@name='AdView']/method[@name='getAdListener' and count(parameter)=0]"
		public override unsafe global::Android.Gms.Ads.AdListener AdListener {
			[global::Android.Runtime.Register ("getAdListener", "()Lcom/google/android/gms/ads/AdListener;", "GetGetAdListenerHandler")]
			get {
				// The zero check means GetMethodID runs only on the first call, and later calls
				// reuse the stored ID.
				if (id_getAdListener == IntPtr.Zero)
					id_getAdListener = JNIEnv.GetMethodID (class_ref, "getAdListener", "()Lcom/google/android/gms/ads/AdListener;");
				try {

					// TransferLocalRef hands the local reference from the call to the wrapper, so
					// it is released rather than piling up; a null Java result comes back as null.
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.AdListener> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getAdListener), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_setAdListener_Lcom_google_android_gms_ads_AdListener_;
		static IntPtr id_getAdSize;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.android.gms.ads']/class[@name='AdView']/method[@name='getAdSize' and count(parameter)=0]"
		public override unsafe global::Android.Gms.Ads.AdSize AdSize {
			[global::Android.Runtime.Register ("getAdSize", "()Lcom/google/android/gms/ads/AdSize;", "GetGetAdSizeHandler")]
			get {
				if (id_getAdSize == IntPtr.Zero)
					id_getAdSize = JNIEnv.GetMethodID (class_ref, "getAdSize", "()Lcom/google/android/gms/ads/AdSize;");
				try {

					return global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.AdSize> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getAdSize), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_setAdSize_Lcom_google_android_gms_ads_AdSize_;
		static IntPtr id_getAdUnitId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.android.gms.ads']/class[@name='AdView']/method[@name='getAdUnitId' and count(parameter)=0]"
		public override unsafe string AdUnitId {
			[global::Android.Runtime.Register ("getAdUnitId", "()Ljava/lang/String;", "GetGetAdUnitIdHandler")]
			get {
				if (id_getAdUnitId == IntPtr.Zero)
					id_getAdUnitId = JNIEnv.GetMethodID (class_ref, "getAdUnitId", "()Ljava/lang/String;");
				try {
					// GetString copies the Java string into a managed string and releases the
					// local reference; a null Java string yields null.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getAdUnitId), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_setAdUnitId_Ljava_lang_String_;
		static IntPtr id_getInAppPurchaseListener;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.android.gms.ads']/class[@name='AdView']/method[@name='getInAppPurchaseListener' and count(parameter)=0]"
		public override unsafe global::Android.Gms.Ads.Purchase.IInAppPurchaseListener InAppPurchaseListener {
			[global::Android.Runtime.Register ("getInAppPurchaseListener", "()Lcom/google/android/gms/ads/purchase/InAppPurchaseListener;", "GetGetInAppPurchaseListenerHandler")]
			get {
				if (id_getInAppPurchaseListener == IntPtr.Zero)
					id_getInAppPurchaseListener = JNIEnv.GetMethodID (class_ref, "getInAppPurchaseListener", "()Lcom/google/android/gms/ads/purchase/InAppPurchaseListener;");
				try {

					// The listener comes back typed as the interface, so callers may receive a
					// Java-side implementation as well as the managed implementor.
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Purchase.IInAppPurchaseListener> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getInAppPurchaseListener), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_setInAppPurchaseListener_Lcom_google_android_gms_ads_purchase_InAppPurchaseListener_;
		static IntPtr id_isLoading;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.android.gms.ads']/class[@name='AdView']/method[@name='isLoading' and count(parameter)=0]"
		public override unsafe bool IsLoading {
			[global::Android.Runtime.Register ("isLoading", "()Z", "GetIsLoadingHandler")]
			get {
				if (id_isLoading == IntPtr.Zero)
					id_isLoading = JNIEnv.GetMethodID (class_ref, "isLoading", "()Z");
				try {

					// A JNI boolean is returned directly, with no reference to wrap or release.
					return    JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isLoading);
				} finally {
				}
			}
		}

		static IntPtr id_getMediationAdapterClassName;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.android.gms.ads']/class[@name='AdView']/method[@name='getMediationAdapterClassName' and count(parameter)=0]"
		public override unsafe string MediationAdapterClassName {
			[global::Android.Runtime.Register ("getMediationAdapterClassName", "()Ljava/lang/String;", "GetGetMediationAdapterClassNameHandler")]
			get {
				if (id_getMediationAdapterClassName == IntPtr.Zero)
					id_getMediationAdapterClassName = JNIEnv.GetMethodID (class_ref, "getMediationAdapterClassName", "()Ljava/lang/String;");
				try {
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getMediationAdapterClassName), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_destroy;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.ads']/class[@name='AdView']/method[@name='destroy' and count(parameter)=0]"
		[Register ("destroy", "()V", "")]
		public override unsafe void Destroy ()
		{
			if (id_destroy == IntPtr.Zero)
				id_destroy = JNIEnv.GetMethodID (class_ref, "destroy", "()V");
			try {

				// Destroy, Pause and Resume use the same cached-ID pattern but call void methods,
				// so nothing is returned or wrapped.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_destroy);
			} finally {
			}

		}

		static IntPtr id_loadAd_Lcom_google_android_gms_ads_AdRequest_;
		static IntPtr id_pause;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.ads']/class[@name='AdView']/method[@name='pause' and count(parameter)=0]"
		[Register ("pause", "()V", "")]
		public override unsafe void Pause ()
		{
			if (id_pause == IntPtr.Zero)
				id_pause = JNIEnv.GetMethodID (class_ref, "pause", "()V");
			try {

				// Forwards to the Java pause method on this view's handle.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_pause);
			} finally {
			}

		}

		static IntPtr id_resume;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.ads']/class[@name='AdView']/method[@name='resume' and count(parameter)=0]"
		[Register ("resume", "()V", "")]
		public override unsafe void Resume ()
		{
			if (id_resume == IntPtr.Zero)
				id_resume = JNIEnv.GetMethodID (class_ref, "resume", "()V");
			try {

				// Forwards to the Java resume method on this view's handle.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_resume);
			} finally {
			}

		}

		static IntPtr id_setPlayStorePurchaseParams_Lcom_google_android_gms_ads_purchase_PlayStorePurchaseListener_Ljava_lang_String_;

		/// <summary>
		/// Adapts the Java purchase listener into a C# event, so several managed handlers can share
		/// one Java listener object.
		/// </summary>
		public event EventHandler<global::Android.Gms.Ads.Purchase.InAppPurchaseEventArgs> InAppPurchase {
			add {
				// On each add, the helper reuses the weakly held implementor if it is still alive,
				// or otherwise creates one through the factory and assigns it to
				// InAppPurchaseListener, and then attaches the handler to it.
				global::Java.Interop.EventHelper.AddEventHandler<global::Android.Gms.Ads.Purchase.IInAppPurchaseListener, global::Android.Gms.Ads.Purchase.IInAppPurchaseListenerImplementor>(
						ref weak_implementor___SetInAppPurchaseListener,
						__CreateIInAppPurchaseListenerImplementor,
						__v => InAppPurchaseListener = __v,
						__h => __h.Handler += value);
			}
			remove {
				// On each remove, the handler is detached, and once __IsEmpty reports no handlers
				// remain, InAppPurchaseListener is set to null so the Java view stops calling
				// back.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Android.Gms.Ads.Purchase.IInAppPurchaseListener, global::Android.Gms.Ads.Purchase.IInAppPurchaseListenerImplementor>(
						ref weak_implementor___SetInAppPurchaseListener,
						global::Android.Gms.Ads.Purchase.IInAppPurchaseListenerImplementor.__IsEmpty,
						__v => InAppPurchaseListener = null,
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory passed to the add helper; the implementor receives this view, which it can pass
		/// as the event sender.
		/// </summary>
		private global::Android.Gms.Ads.Purchase.IInAppPurchaseListenerImplementor __CreateIInAppPurchaseListenerImplementor ()
		{
			return new global::Android.Gms.Ads.Purchase.IInAppPurchaseListenerImplementor (this);
		}

		/// <summary>
		/// Held weakly, so this field on its own does not keep the implementor alive; if it has
		/// been collected, the next add creates a fresh one.
		/// </summary>
		private WeakReference weak_implementor___SetInAppPurchaseListener;
	}
}

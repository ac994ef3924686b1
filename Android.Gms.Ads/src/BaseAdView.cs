/*
 * Gives managed code the shared members of Java ad views. Each property or method resolves its
 * Java method ID against class_ref on first use, caches it in a static field, and then calls into
 * Java on this object's handle through JNIEnv. Object results come back as local references that
 * GetObject or GetString takes over with TransferLocalRef. Nothing is stored on the managed side,
 * so every read asks Java again, and the one setter passes its value as a single JValue argument.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Ads {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.gms.ads']/class[@name='BaseAdView']"
	[global::Android.Runtime.Register ("com/google/android/gms/ads/BaseAdView", DoNotGenerateAcw=true)]
	public partial class BaseAdView : global::Java.Lang.Object {

		/// <summary>
		/// Private here, unlike the other wrappers' handles, so the class is reached only through
		/// class_ref.
		/// </summary>
		static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/android/gms/ads/BaseAdView", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and the managed type this wrapper
		/// binds, for the runtime's use.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BaseAdView); }
		}

		/// <summary>
		/// Protected handle constructor: the runtime and subclasses use it to wrap an existing Java
		/// object, with transfer saying whether the wrapper takes over a local reference, a global
		/// one or neither.
		/// </summary>
		protected BaseAdView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_getAdListener;
		public virtual unsafe global::Android.Gms.Ads.AdListener AdListener {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.ads']/class[@name='BaseAdView']/method[@name='getAdListener' and count(parameter)=0]"
			[Register ("getAdListener", "()Lcom/google/android/gms/ads/AdListener;", "GetGetAdListenerHandler")]
			get {
				// The first read looks getAdListener up in class_ref; later reads reuse the static
				// ID.
				if (id_getAdListener == IntPtr.Zero)
					id_getAdListener = JNIEnv.GetMethodID (class_ref, "getAdListener", "()Lcom/google/android/gms/ads/AdListener;");
				try {
					// CallObjectMethod returns a local reference; GetObject wraps it as AdListener
					// and, with TransferLocalRef, takes ownership of it. A Java null comes back as
					// null, which is what a test such as AdListener != null checks.
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.AdListener> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getAdListener), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getAdSize;
		public virtual unsafe global::Android.Gms.Ads.AdSize AdSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.ads']/class[@name='BaseAdView']/method[@name='getAdSize' and count(parameter)=0]"
			[Register ("getAdSize", "()Lcom/google/android/gms/ads/AdSize;", "GetGetAdSizeHandler")]
			get {
				if (id_getAdSize == IntPtr.Zero)
					id_getAdSize = JNIEnv.GetMethodID (class_ref, "getAdSize", "()Lcom/google/android/gms/ads/AdSize;");
				try {
					// Each read is a new call into Java, so view.AdSize.Width and
					// view.AdSize.Height make two getAdSize calls.
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.AdSize> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getAdSize), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getAdUnitId;
		public virtual unsafe string AdUnitId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.ads']/class[@name='BaseAdView']/method[@name='getAdUnitId' and count(parameter)=0]"
			[Register ("getAdUnitId", "()Ljava/lang/String;", "GetGetAdUnitIdHandler")]
			get {
				if (id_getAdUnitId == IntPtr.Zero)
					id_getAdUnitId = JNIEnv.GetMethodID (class_ref, "getAdUnitId", "()Ljava/lang/String;");
				try {
					// GetString turns the returned Java string into a managed string and takes
					// over the local reference; a Java null gives null.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getAdUnitId), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getInAppPurchaseListener;
		static IntPtr id_setInAppPurchaseListener_Lcom_google_android_gms_ads_purchase_InAppPurchaseListener_;
		/// <summary>
		/// The only settable property here: get and set cache separate method IDs and both go
		/// straight to Java, so the value is whatever the Java view holds.
		/// </summary>
		public virtual unsafe global::Android.Gms.Ads.Purchase.IInAppPurchaseListener InAppPurchaseListener {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.ads']/class[@name='BaseAdView']/method[@name='getInAppPurchaseListener' and count(parameter)=0]"
			[Register ("getInAppPurchaseListener", "()Lcom/google/android/gms/ads/purchase/InAppPurchaseListener;", "GetGetInAppPurchaseListenerHandler")]
			get {
				if (id_getInAppPurchaseListener == IntPtr.Zero)
					id_getInAppPurchaseListener = JNIEnv.GetMethodID (class_ref, "getInAppPurchaseListener", "()Lcom/google/android/gms/ads/purchase/InAppPurchaseListener;");
				try {
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Purchase.IInAppPurchaseListener> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getInAppPurchaseListener), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.ads']/class[@name='BaseAdView']/method[@name='setInAppPurchaseListener' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.ads.purchase.InAppPurchaseListener']]"
			[Register ("setInAppPurchaseListener", "(Lcom/google/android/gms/ads/purchase/InAppPurchaseListener;)V", "GetSetInAppPurchaseListener_Lcom_google_android_gms_ads_purchase_InAppPurchaseListener_Handler")]
			set {
				if (id_setInAppPurchaseListener_Lcom_google_android_gms_ads_purchase_InAppPurchaseListener_ == IntPtr.Zero)
					id_setInAppPurchaseListener_Lcom_google_android_gms_ads_purchase_InAppPurchaseListener_ = JNIEnv.GetMethodID (class_ref, "setInAppPurchaseListener", "(Lcom/google/android/gms/ads/purchase/InAppPurchaseListener;)V");
				try {
					// The single argument is built on the stack; new JValue(value) carries the
					// listener's Java handle, or a null reference when value is null.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setInAppPurchaseListener_Lcom_google_android_gms_ads_purchase_InAppPurchaseListener_, __args);
				} finally {
				}
			}
		}

		static IntPtr id_isLoading;
		public virtual unsafe bool IsLoading {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.ads']/class[@name='BaseAdView']/method[@name='isLoading' and count(parameter)=0]"
			[Register ("isLoading", "()Z", "GetIsLoadingHandler")]
			get {
				if (id_isLoading == IntPtr.Zero)
					id_isLoading = JNIEnv.GetMethodID (class_ref, "isLoading", "()Z");
				try {
					// CallBooleanMethod returns the Java boolean as a bool.
					return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isLoading);
				} finally {
				}
			}
		}

		static IntPtr id_getMediationAdapterClassName;
		public virtual unsafe string MediationAdapterClassName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.ads']/class[@name='BaseAdView']/method[@name='getMediationAdapterClassName' and count(parameter)=0]"
			[Register ("getMediationAdapterClassName", "()Ljava/lang/String;", "GetGetMediationAdapterClassNameHandler")]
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
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.ads']/class[@name='BaseAdView']/method[@name='destroy' and count(parameter)=0]"
		[Register ("destroy", "()V", "")]
		public virtual unsafe void Destroy ()
		{
			// Destroy only forwards the call; the managed wrapper is not disposed here, so Handle
			// still refers to the Java object afterwards.
			if (id_destroy == IntPtr.Zero)
				id_destroy = JNIEnv.GetMethodID (class_ref, "destroy", "()V");
			try {
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_destroy);
			} finally {
			}
		}

		static IntPtr id_pause;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.ads']/class[@name='BaseAdView']/method[@name='pause' and count(parameter)=0]"
		[Register ("pause", "()V", "")]
		public virtual unsafe void Pause ()
		{
			// Same lazy-ID pattern as Destroy; calling Pause and then Resume goes to Java twice,
			// each with no arguments.
			if (id_pause == IntPtr.Zero)
				id_pause = JNIEnv.GetMethodID (class_ref, "pause", "()V");
			try {
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_pause);
			} finally {
			}
		}

		static IntPtr id_resume;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.ads']/class[@name='BaseAdView']/method[@name='resume' and count(parameter)=0]"
		[Register ("resume", "()V", "")]
		public virtual unsafe void Resume ()
		{
			if (id_resume == IntPtr.Zero)
				id_resume = JNIEnv.GetMethodID (class_ref, "resume", "()V");
			try {
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_resume);
			} finally {
			}
		}
	}
}

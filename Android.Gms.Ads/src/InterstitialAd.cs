/*
 * Wraps a Java interstitial ad object so managed code can read its listener, ad unit id, load
 * state and mediation adapter name, show it, and subscribe to purchase and rewarded-video
 * callbacks. Each member looks up its JNI method ID on first use, caches it in a static field,
 * then calls that method on Handle, the Java object this wrapper holds. The events do not make a
 * Java call per handler. They share listener implementor objects, created on the first
 * subscription and registered through InAppPurchaseListener or SetRewardedVideoAdListener, and
 * each handler is attached to or detached from those implementors.
 */
using System;
using Android.Runtime;
using Android.Gms.Ads.Reward;
using Android.Gms.Ads.Purchase;

namespace Android.Gms.Ads {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.gms.ads']/class[@name='InterstitialAd']"
	[global::Android.Runtime.Register ("com/google/android/gms/ads/InterstitialAd", DoNotGenerateAcw=true)]
	public sealed partial class InterstitialAd : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI class reference, filled by FindClass on the first read of class_ref and
		/// reused afterwards; it is static, so all instances share it.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Every method-ID lookup in this class goes through this property, so the class is
		/// resolved before the first call to any member.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/android/gms/ads/InterstitialAd", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class and managed type this wrapper is bound
		/// to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (InterstitialAd); }
		}

		/// <summary>
		/// Wraps an existing Java reference rather than creating a Java object; transfer says
		/// whether the wrapper takes over that reference (TransferLocalRef) or leaves it with the
		/// caller (DoNotTransfer).
		/// </summary>
		internal InterstitialAd (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.ads']/class[@name='InterstitialAd']/method[@name='getAdListener' and count(parameter)=0]"
		public global::Android.Gms.Ads.AdListener AdListener {
			[Register ("getAdListener", "()Lcom/google/android/gms/ads/AdListener;", "GetGetAdListenerHandler")]
			get {
				// Lazy lookup: the first read finds getAdListener on class_ref and stores the ID
				// in id_getAdListener, and later reads skip the lookup.
				if (id_getAdListener == IntPtr.Zero)
					id_getAdListener = JNIEnv.GetMethodID (class_ref, "getAdListener", "()Lcom/google/android/gms/ads/AdListener;");
				try {
					// TransferLocalRef hands the returned local reference to GetObject, which
					// releases it after wrapping; a null Java result comes back as null.
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.AdListener> (JNIEnv.CallObjectMethod (Handle, id_getAdListener), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.ads']/class[@name='InterstitialAd']/method[@name='getAdUnitId' and count(parameter)=0]"
		public string AdUnitId {
			[Register ("getAdUnitId", "()Ljava/lang/String;", "GetGetAdUnitIdHandler")]
			get {
				if (id_getAdUnitId == IntPtr.Zero)
					id_getAdUnitId = JNIEnv.GetMethodID (class_ref, "getAdUnitId", "()Ljava/lang/String;");
				try {
					// GetString turns the Java string into a managed string and releases the local
					// reference it was given.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAdUnitId), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.ads']/class[@name='InterstitialAd']/method[@name='getInAppPurchaseListener' and count(parameter)=0]"
		public unsafe global::Android.Gms.Ads.Purchase.IInAppPurchaseListener InAppPurchaseListener {
			[Register ("getInAppPurchaseListener", "()Lcom/google/android/gms/ads/purchase/InAppPurchaseListener;", "GetGetInAppPurchaseListenerHandler")]
			get {
				if (id_getInAppPurchaseListener == IntPtr.Zero)
					id_getInAppPurchaseListener = JNIEnv.GetMethodID (class_ref, "getInAppPurchaseListener", "()Lcom/google/android/gms/ads/purchase/InAppPurchaseListener;");
				try {
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Purchase.IInAppPurchaseListener> (JNIEnv.CallObjectMethod (Handle, id_getInAppPurchaseListener), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setInAppPurchaseListener", "(Lcom/google/android/gms/ads/purchase/InAppPurchaseListener;)V", "GetSetInAppPurchaseListener_Lcom_google_android_gms_ads_purchase_InAppPurchaseListener_Handler")]
			set {
				if (id_setInAppPurchaseListener_Lcom_google_android_gms_ads_purchase_InAppPurchaseListener_ == IntPtr.Zero)
					id_setInAppPurchaseListener_Lcom_google_android_gms_ads_purchase_InAppPurchaseListener_ = JNIEnv.GetMethodID (class_ref, "setInAppPurchaseListener", "(Lcom/google/android/gms/ads/purchase/InAppPurchaseListener;)V");
				try {
					// One stack-allocated JValue per Java parameter, so the argument buffer needs
					// no freeing and lasts only for this call; a null value is sent to Java as a
					// null reference.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod (Handle, id_setInAppPurchaseListener_Lcom_google_android_gms_ads_purchase_InAppPurchaseListener_, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.ads']/class[@name='InterstitialAd']/method[@name='isLoaded' and count(parameter)=0]"
		public bool IsLoaded {
			[Register ("isLoaded", "()Z", "GetIsLoadedHandler")]
			get {
				if (id_isLoaded == IntPtr.Zero)
					id_isLoaded = JNIEnv.GetMethodID (class_ref, "isLoaded", "()Z");
				try {
					// The managed side caches nothing, so each read asks the Java object again.
					return JNIEnv.CallBooleanMethod (Handle, id_isLoaded);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.ads']/class[@name='InterstitialAd']/method[@name='isLoading' and count(parameter)=0]"
		public bool IsLoading {
			[Register ("isLoading", "()Z", "GetIsLoadingHandler")]
			get {
				if (id_isLoading == IntPtr.Zero)
					id_isLoading = JNIEnv.GetMethodID (class_ref, "isLoading", "()Z");
				try {
					return JNIEnv.CallBooleanMethod (Handle, id_isLoading);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.ads']/class[@name='InterstitialAd']/method[@name='getMediationAdapterClassName' and count(parameter)=0]"
		public string MediationAdapterClassName {
			[Register ("getMediationAdapterClassName", "()Ljava/lang/String;", "GetGetMediationAdapterClassNameHandler")]
			get {
				if (id_getMediationAdapterClassName == IntPtr.Zero)
					id_getMediationAdapterClassName = JNIEnv.GetMethodID (class_ref, "getMediationAdapterClassName", "()Ljava/lang/String;");
				try {
					// Returns the class name reported by Java, and a null Java string becomes
					// null.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getMediationAdapterClassName), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.ads']/class[@name='InterstitialAd']/method[@name='show' and count(parameter)=0]"
		[Register ("show", "()V", "")]
		public void Show ()
		{
			// IsLoaded is not consulted before calling show.
			if (id_show == IntPtr.Zero)
				id_show = JNIEnv.GetMethodID (class_ref, "show", "()V");
			try {
				JNIEnv.CallVoidMethod (Handle, id_show);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.ads']/class[@name='InterstitialAd']/method[@name='setRewardedVideoAdListener' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.ads.reward.RewardedVideoAdListener']]"
		[Register ("setRewardedVideoAdListener", "(Lcom/google/android/gms/ads/reward/RewardedVideoAdListener;)V", "")]
		public unsafe void SetRewardedVideoAdListener (global::Android.Gms.Ads.Reward.IRewardedVideoAdListener p0)
		{
			// Called directly and by every rewarded-video event below. Those events pass in the
			// shared implementor when a handler is added, and null once __IsEmpty reports it
			// empty.
			if (id_setRewardedVideoAdListener_Lcom_google_android_gms_ads_reward_RewardedVideoAdListener_ == IntPtr.Zero)
				id_setRewardedVideoAdListener_Lcom_google_android_gms_ads_reward_RewardedVideoAdListener_ = JNIEnv.GetMethodID (class_ref, "setRewardedVideoAdListener", "(Lcom/google/android/gms/ads/reward/RewardedVideoAdListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setRewardedVideoAdListener_Lcom_google_android_gms_ads_reward_RewardedVideoAdListener_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Method IDs are zero until the member that uses them first runs. They are static because
		/// a method ID belongs to the class, not to one instance.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;
		static IntPtr id_getAdListener;
		static IntPtr id_setAdListener_Lcom_google_android_gms_ads_AdListener_;
		static IntPtr id_getAdUnitId;
		static IntPtr id_setAdUnitId_Ljava_lang_String_;
		static IntPtr id_getInAppPurchaseListener;
		static IntPtr id_setInAppPurchaseListener_Lcom_google_android_gms_ads_purchase_InAppPurchaseListener_;
		static IntPtr id_isLoaded;
		static IntPtr id_isLoading;
		static IntPtr id_getMediationAdapterClassName;
		static IntPtr id_loadAd_Lcom_google_android_gms_ads_AdRequest_;
		static IntPtr id_setPlayStorePurchaseParams_Lcom_google_android_gms_ads_purchase_PlayStorePurchaseListener_Ljava_lang_String_;
		static IntPtr id_setRewardedVideoAdListener_Lcom_google_android_gms_ads_reward_RewardedVideoAdListener_;
		static IntPtr id_show;

		/// <summary>
		/// Weakly tracks the implementor created by the InAppPurchase event, so later handlers
		/// reuse it instead of registering another Java listener.
		/// </summary>
		WeakReference weak_implementor___SetInAppPurchaseListener;

		/// <summary>
		/// EventHelper reuses the implementor in the weak reference if it is still alive. Otherwise
		/// it builds one with __CreateIInAppPurchaseListenerImplementor and registers it through
		/// the InAppPurchaseListener setter. Then it adds the handler.
		/// </summary>
		public event EventHandler<global::Android.Gms.Ads.Purchase.InAppPurchaseEventArgs> InAppPurchase {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Android.Gms.Ads.Purchase.IInAppPurchaseListener, global::Android.Gms.Ads.Purchase.IInAppPurchaseListenerImplementor> (
						ref weak_implementor___SetInAppPurchaseListener,
						__CreateIInAppPurchaseListenerImplementor,
						(v) => InAppPurchaseListener = v,
						(h) => h.Handler += value);
			}
			// After the handler is detached, __IsEmpty decides whether the implementor has no
			// handlers left, and only then is InAppPurchaseListener set to null on the Java side.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Android.Gms.Ads.Purchase.IInAppPurchaseListener, global::Android.Gms.Ads.Purchase.IInAppPurchaseListenerImplementor>(
						ref weak_implementor___SetInAppPurchaseListener,
						global::Android.Gms.Ads.Purchase.IInAppPurchaseListenerImplementor.__IsEmpty,
						(v) => InAppPurchaseListener = null,
						(h) => h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory passed to EventHelper, building the implementor with this instance.
		/// </summary>
		global::Android.Gms.Ads.Purchase.IInAppPurchaseListenerImplementor __CreateIInAppPurchaseListenerImplementor ()
		{
			return new global::Android.Gms.Ads.Purchase.IInAppPurchaseListenerImplementor (this);
		}

		/// <summary>
		/// One implementor serves all seven rewarded-video events below, so they share this weak
		/// reference and a single Java listener registration.
		/// </summary>
		WeakReference weak_implementor_SetRewardedVideoAdListener;

		/// <summary>
		/// Subscribing to Rewarded after, say, RewardedVideoAdLoaded reuses the implementor already
		/// registered and only adds to its OnRewardedHandler.
		/// </summary>
		public event EventHandler<global::Android.Gms.Ads.Reward.RewardedEventArgs> Rewarded {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Android.Gms.Ads.Reward.IRewardedVideoAdListener, global::Android.Gms.Ads.Reward.IRewardedVideoAdListenerImplementor>(
						ref weak_implementor_SetRewardedVideoAdListener,
						__CreateIRewardedVideoAdListenerImplementor,
						SetRewardedVideoAdListener,
						(h) => h.OnRewardedHandler += value);
			}
			// Because the implementor is shared, removing the last Rewarded handler clears the
			// Java listener only if __IsEmpty reports the whole implementor empty.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Android.Gms.Ads.Reward.IRewardedVideoAdListener, global::Android.Gms.Ads.Reward.IRewardedVideoAdListenerImplementor>(
						ref weak_implementor_SetRewardedVideoAdListener,
						global::Android.Gms.Ads.Reward.IRewardedVideoAdListenerImplementor.__IsEmpty,
						(v) => SetRewardedVideoAdListener(null),
						(h) => h.OnRewardedHandler -= value);
			}
		}

		/// <summary>
		/// Same add and remove path as Rewarded, using the implementor's
		/// OnRewardedVideoAdClosedHandler.
		/// </summary>
		public event EventHandler RewardedVideoAdClosed {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Android.Gms.Ads.Reward.IRewardedVideoAdListener, global::Android.Gms.Ads.Reward.IRewardedVideoAdListenerImplementor>(
						ref weak_implementor_SetRewardedVideoAdListener,
						__CreateIRewardedVideoAdListenerImplementor,
						SetRewardedVideoAdListener,
						(h) => h.OnRewardedVideoAdClosedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Android.Gms.Ads.Reward.IRewardedVideoAdListener, global::Android.Gms.Ads.Reward.IRewardedVideoAdListenerImplementor>(
						ref weak_implementor_SetRewardedVideoAdListener,
						global::Android.Gms.Ads.Reward.IRewardedVideoAdListenerImplementor.__IsEmpty,
						(v) => SetRewardedVideoAdListener(null),
						(h) => h.OnRewardedVideoAdClosedHandler -= value);
			}
		}

		/// <summary>
		/// Handlers receive RewardedVideoAdFailedToLoadEventArgs; registration goes through the
		/// same shared implementor.
		/// </summary>
		public event EventHandler<global::Android.Gms.Ads.Reward.RewardedVideoAdFailedToLoadEventArgs> RewardedVideoAdFailedToLoad {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Android.Gms.Ads.Reward.IRewardedVideoAdListener, global::Android.Gms.Ads.Reward.IRewardedVideoAdListenerImplementor>(
						ref weak_implementor_SetRewardedVideoAdListener,
						__CreateIRewardedVideoAdListenerImplementor,
						SetRewardedVideoAdListener,
						(h) => h.OnRewardedVideoAdFailedToLoadHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Android.Gms.Ads.Reward.IRewardedVideoAdListener, global::Android.Gms.Ads.Reward.IRewardedVideoAdListenerImplementor>(
						ref weak_implementor_SetRewardedVideoAdListener,
						global::Android.Gms.Ads.Reward.IRewardedVideoAdListenerImplementor.__IsEmpty,
						(v) => SetRewardedVideoAdListener(null),
						(h) => h.OnRewardedVideoAdFailedToLoadHandler -= value);
			}
		}

		/// <summary>
		/// Attaches to OnRewardedVideoAdLeftApplicationHandler on the shared implementor.
		/// </summary>
		public event EventHandler RewardedVideoAdLeftApplication {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Android.Gms.Ads.Reward.IRewardedVideoAdListener, global::Android.Gms.Ads.Reward.IRewardedVideoAdListenerImplementor>(
						ref weak_implementor_SetRewardedVideoAdListener,
						__CreateIRewardedVideoAdListenerImplementor,
						SetRewardedVideoAdListener,
						(h) => h.OnRewardedVideoAdLeftApplicationHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Android.Gms.Ads.Reward.IRewardedVideoAdListener, global::Android.Gms.Ads.Reward.IRewardedVideoAdListenerImplementor>(
						ref weak_implementor_SetRewardedVideoAdListener,
						global::Android.Gms.Ads.Reward.IRewardedVideoAdListenerImplementor.__IsEmpty,
						(v) => SetRewardedVideoAdListener(null),
						(h) => h.OnRewardedVideoAdLeftApplicationHandler -= value);
			}
		}

		/// <summary>
		/// Attaches to OnRewardedVideoAdLoadedHandler on the shared implementor.
		/// </summary>
		public event EventHandler RewardedVideoAdLoaded {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Android.Gms.Ads.Reward.IRewardedVideoAdListener, global::Android.Gms.Ads.Reward.IRewardedVideoAdListenerImplementor>(
						ref weak_implementor_SetRewardedVideoAdListener,
						__CreateIRewardedVideoAdListenerImplementor,
						SetRewardedVideoAdListener,
						(h) => h.OnRewardedVideoAdLoadedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Android.Gms.Ads.Reward.IRewardedVideoAdListener, global::Android.Gms.Ads.Reward.IRewardedVideoAdListenerImplementor>(
						ref weak_implementor_SetRewardedVideoAdListener,
						global::Android.Gms.Ads.Reward.IRewardedVideoAdListenerImplementor.__IsEmpty,
						(v) => SetRewardedVideoAdListener(null),
						(h) => h.OnRewardedVideoAdLoadedHandler -= value);
			}
		}

		/// <summary>
		/// Attaches to OnRewardedVideoAdOpenedHandler on the shared implementor.
		/// </summary>
		public event EventHandler RewardedVideoAdOpened {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Android.Gms.Ads.Reward.IRewardedVideoAdListener, global::Android.Gms.Ads.Reward.IRewardedVideoAdListenerImplementor>(
						ref weak_implementor_SetRewardedVideoAdListener,
						__CreateIRewardedVideoAdListenerImplementor,
						SetRewardedVideoAdListener,
						(h) => h.OnRewardedVideoAdOpenedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Android.Gms.Ads.Reward.IRewardedVideoAdListener, global::Android.Gms.Ads.Reward.IRewardedVideoAdListenerImplementor>(
						ref weak_implementor_SetRewardedVideoAdListener,
						global::Android.Gms.Ads.Reward.IRewardedVideoAdListenerImplementor.__IsEmpty,
						(v) => SetRewardedVideoAdListener(null),
						(h) => h.OnRewardedVideoAdOpenedHandler -= value);
			}
		}

		/// <summary>
		/// Attaches to OnRewardedVideoStartedHandler on the shared implementor.
		/// </summary>
		public event EventHandler RewardedVideoStarted {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Android.Gms.Ads.Reward.IRewardedVideoAdListener, global::Android.Gms.Ads.Reward.IRewardedVideoAdListenerImplementor>(
						ref weak_implementor_SetRewardedVideoAdListener,
						__CreateIRewardedVideoAdListenerImplementor,
						SetRewardedVideoAdListener,
						(h) => h.OnRewardedVideoStartedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Android.Gms.Ads.Reward.IRewardedVideoAdListener, global::Android.Gms.Ads.Reward.IRewardedVideoAdListenerImplementor>(
						ref weak_implementor_SetRewardedVideoAdListener,
						global::Android.Gms.Ads.Reward.IRewardedVideoAdListenerImplementor.__IsEmpty,
						(v) => SetRewardedVideoAdListener(null),
						(h) => h.OnRewardedVideoStartedHandler -= value);
			}
		}

		/// <summary>
		/// Factory for the shared rewarded-video implementor, used only when the weak reference
		/// holds no live implementor.
		/// </summary>
		global::Android.Gms.Ads.Reward.IRewardedVideoAdListenerImplementor __CreateIRewardedVideoAdListenerImplementor ()
		{
			return new global::Android.Gms.Ads.Reward.IRewardedVideoAdListenerImplementor (this);
		}
	}
}

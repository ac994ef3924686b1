// Stand-in for the Java side of the Android ads SDK, on the Java side of the Mono.Android
// stand-in. It is not an ad service: it makes the Java objects that the binding names with the
// values given (each returned as a local reference), gives them the few methods that change their
// state, and fires the callbacks that the binding listens to, as the real SDK would on its own.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace AdsSdk {

	public static class JavaAds {

		const string Package = "com/google/android/gms/ads/";

		static JavaAds ()
		{
			var baseAdView = JavaClass.Get (Package + "BaseAdView");
			baseAdView.Methods ["pause"] = (view, args) => view.Fields ["paused"] = true;
			baseAdView.Methods ["resume"] = (view, args) => view.Fields ["paused"] = false;
			baseAdView.Methods ["destroy"] = (view, args) => view.Fields ["destroyed"] = true;
			JavaClass.Get (Package + "AdView").Super = baseAdView;
			JavaClass.Get (Package + "InterstitialAd").Methods ["show"] = (ad, args) => ad.Fields ["shown"] = true;
			var purchase = JavaClass.Get (Package + "purchase/InAppPurchase");
			purchase.Methods ["recordResolution"] = (p, args) => Record (p, "resolutions", (int) args [0]);
			purchase.Methods ["recordPlayBillingResolution"] = (p, args) => Record (p, "playBillingResolutions", (int) args [0]);
		}

		static object Record (JavaObject purchase, string field, int code)
		{
			object codes;
			if (!purchase.Fields.TryGetValue (field, out codes))
				purchase.Fields [field] = codes = new List<int> ();
			((List<int>) codes).Add (code);
			return null;
		}

		/// <summary>
		/// A new Java object of the class, with its fields set from name and value pairs; a value
		/// that is a reference (IntPtr) is set to the object it stands for.
		/// </summary>
		static IntPtr New (string className, params object [] fields)
		{
			var obj = new JavaObject (Package + className);
			for (int i = 0; i < fields.Length; i += 2)
				obj.Fields [(string) fields [i]] = fields [i + 1] is IntPtr ? JavaObject.FromHandle ((IntPtr) fields [i + 1]) : fields [i + 1];
			return obj.NewLocalRef ();
		}

		public static IntPtr AdSize (int width, int height)
		{
			return New ("AdSize", "width", width, "height", height);
		}

		public static IntPtr AdListener ()
		{
			return New ("AdListener");
		}

		public static IntPtr AdView (string adUnitId, IntPtr adSize, IntPtr adListener, string mediationAdapterClassName, bool loading)
		{
			return New ("AdView", "adUnitId", adUnitId, "adSize", adSize, "adListener", adListener,
				"mediationAdapterClassName", mediationAdapterClassName, "loading", loading);
		}

		public static IntPtr InterstitialAd (string adUnitId, IntPtr adListener, string mediationAdapterClassName, bool loaded, bool loading)
		{
			return New ("InterstitialAd", "adUnitId", adUnitId, "adListener", adListener,
				"mediationAdapterClassName", mediationAdapterClassName, "loaded", loaded, "loading", loading);
		}

		public static IntPtr InAppPurchase (string productId)
		{
			return New ("purchase/InAppPurchase", "productId", productId);
		}

		public static IntPtr RewardItem (string type, int amount)
		{
			return New ("reward/RewardItem", "type", type, "amount", amount);
		}

		public static IntPtr NetworkExtras ()
		{
			return New ("mediation/NetworkExtras");
		}

		/// <summary>
		/// Calls a method on the listener that the field of an ad holds, if it holds one.
		/// </summary>
		static void Fire (IntPtr ad, string listenerField, string method, string signature, params object [] args)
		{
			object listener;
			if (JavaObject.FromHandle (ad).Fields.TryGetValue (listenerField, out listener) && listener != null)
				((JavaObject) listener).Call (method, signature, args);
		}

		/// <summary>
		/// onInAppPurchaseRequested on the purchase listener of an AdView or an InterstitialAd.
		/// </summary>
		public static void RequestPurchase (IntPtr ad, IntPtr inAppPurchase)
		{
			Fire (ad, "inAppPurchaseListener", "onInAppPurchaseRequested", "(L" + Package + "purchase/InAppPurchase;)V", JavaObject.FromHandle (inAppPurchase));
		}

		public static void Rewarded (IntPtr interstitialAd, IntPtr rewardItem)
		{
			Fire (interstitialAd, "rewardedVideoAdListener", "onRewarded", "(L" + Package + "reward/RewardItem;)V", JavaObject.FromHandle (rewardItem));
		}

		public static void RewardedVideoAdFailedToLoad (IntPtr interstitialAd, int errorCode)
		{
			Fire (interstitialAd, "rewardedVideoAdListener", "onRewardedVideoAdFailedToLoad", "(I)V", errorCode);
		}

		/// <summary>
		/// One of the five rewarded-video callbacks with no argument, such as onRewardedVideoAdLoaded.
		/// </summary>
		public static void RewardedVideo (IntPtr interstitialAd, string callback)
		{
			Fire (interstitialAd, "rewardedVideoAdListener", callback, "()V");
		}
	}
}

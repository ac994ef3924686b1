/*
 * Declares the Java purchase listener and turns its one callback into a .NET event.
 * IInAppPurchaseListenerImplementor is a Java-registered object: when Java calls
 * OnInAppPurchaseRequested, it wraps the purchase in InAppPurchaseEventArgs and raises Handler
 * with its stored sender. __IsEmpty tells a caller when no handler is left on the listener.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Ads.Purchase {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.gms.ads.purchase']/interface[@name='InAppPurchaseListener']"
	[Register ("com/google/android/gms/ads/purchase/InAppPurchaseListener")]
	public partial interface IInAppPurchaseListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.ads.purchase']/interface[@name='InAppPurchaseListener']/method[@name='onInAppPurchaseRequested' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.ads.purchase.InAppPurchase']]"
		[Register ("onInAppPurchaseRequested", "(Lcom/google/android/gms/ads/purchase/InAppPurchase;)V", "")]
		void OnInAppPurchaseRequested (global::Android.Gms.Ads.Purchase.IInAppPurchase inAppPurchase);
	}

	public partial class InAppPurchaseEventArgs : global::System.EventArgs {

		public InAppPurchaseEventArgs (global::Android.Gms.Ads.Purchase.IInAppPurchase inAppPurchase)
		{
			this.inAppPurchase = inAppPurchase;
		}

		global::Android.Gms.Ads.Purchase.IInAppPurchase inAppPurchase;
		public global::Android.Gms.Ads.Purchase.IInAppPurchase InAppPurchase {
			get { return inAppPurchase; }
		}
	}

	/// <summary>
	/// The one Java listener behind a view's or an interstitial's InAppPurchase event; it raises
	/// Handler with the sender it was created with.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/google/android/gms/ads/purchase/InAppPurchaseListenerImplementor")]
	internal sealed partial class IInAppPurchaseListenerImplementor : global::Java.Lang.Object, IInAppPurchaseListener {

		object sender;

		public IInAppPurchaseListenerImplementor (object sender)
		{
			this.sender = sender;
		}

#pragma warning disable 0649
		public EventHandler<InAppPurchaseEventArgs> Handler;
#pragma warning restore 0649

		public void OnInAppPurchaseRequested (global::Android.Gms.Ads.Purchase.IInAppPurchase inAppPurchase)
		{
			// Handler is copied to a local first, so a handler removed on another thread between
			// the null test and the call cannot turn the call into a null invocation.
			var __h = Handler;
			if (__h != null)
				__h (sender, new InAppPurchaseEventArgs (inAppPurchase));
		}

		internal static bool __IsEmpty (IInAppPurchaseListenerImplementor value)
		{
			// True only when Handler is null; removing the last delegate from a combined one
			// leaves null.
			return value.Handler == null;
		}
	}
}

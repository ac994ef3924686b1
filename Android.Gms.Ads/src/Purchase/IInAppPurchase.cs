using System;
using Android.Runtime;

namespace Android.Gms.Ads.Purchase {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.gms.ads.purchase']/interface[@name='InAppPurchase']"
	[Register ("com/google/android/gms/ads/purchase/InAppPurchase", "", "Android.Gms.Ads.Purchase.IInAppPurchaseInvoker")]
	public partial interface IInAppPurchase : IJavaObject {

		string ProductId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.ads.purchase']/interface[@name='InAppPurchase']/method[@name='getProductId' and count(parameter)=0]"
			[Register ("getProductId", "()Ljava/lang/String;", "GetGetProductIdHandler:Android.Gms.Ads.Purchase.IInAppPurchaseInvoker, Android.Gms.Ads")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.ads.purchase']/interface[@name='InAppPurchase']/method[@name='recordPlayBillingResolution' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("recordPlayBillingResolution", "(I)V", "GetRecordPlayBillingResolution_IHandler:Android.Gms.Ads.Purchase.IInAppPurchaseInvoker, Android.Gms.Ads")]
		void RecordPlayBillingResolution (int billingResponseCode);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.ads.purchase']/interface[@name='InAppPurchase']/method[@name='recordResolution' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("recordResolution", "(I)V", "GetRecordResolution_IHandler:Android.Gms.Ads.Purchase.IInAppPurchaseInvoker, Android.Gms.Ads")]
		void RecordResolution (int resolution);
	}
}

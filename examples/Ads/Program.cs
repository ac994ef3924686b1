// The ads binding's example: dotnet run --project examples/Ads
// It does the host's part through the stand-ins: it makes Java ads with values, wraps them with the
// binding, and has the ads SDK's stand-in fire the callbacks that the binding listens to.
using System;
using System.Collections.Generic;
using AdsSdk;
using Android.Gms.Ads;
using Android.Gms.Ads.Mediation;
using Android.Gms.Ads.Purchase;
using Android.Runtime;

// Builds a Java AdView with a 320x50 size, a listener, an adapter name and loading set to true,
// then wraps it; TransferLocalRef hands the returned local reference over to the wrapper.
var view = Java.Lang.Object.GetObject<AdView>(
	JavaAds.AdView("view-unit", JavaAds.AdSize(320, 50), JavaAds.AdListener(), "ViewAdapter", true), JniHandleOwnership.TransferLocalRef);
Console.WriteLine($"AdView: unit {view.AdUnitId}, size {view.AdSize.Width}x{view.AdSize.Height}, loading {view.IsLoading}, "
	+ $"adapter {view.MediationAdapterClassName}, ad listener {view.AdListener != null}, purchase listener {view.InAppPurchaseListener != null}");
// Keeps the Java-side object so that its paused and destroyed fields can be read back after each
// call made through the binding.
var javaView = JavaObject.FromHandle(view.Handle);
view.Pause();
Console.WriteLine($"AdView paused: {javaView.Fields["paused"]}");
view.Resume();
Console.WriteLine($"AdView paused after resume: {javaView.Fields["paused"]}");

IntPtr purchase = JavaAds.InAppPurchase("premium");
EventHandler<InAppPurchaseEventArgs> onPurchase = (sender, e) => {
	Console.WriteLine($"purchase of {e.InAppPurchase.ProductId} requested by {sender.GetType().Name}; recording resolution 1");
	e.InAppPurchase.RecordResolution(1);
};
view.InAppPurchase += onPurchase;
// RequestPurchase calls onInAppPurchaseRequested only on a listener held in the Java view's
// inAppPurchaseListener field, and does nothing when that field is empty.
JavaAds.RequestPurchase(view.Handle, purchase);
view.InAppPurchase -= onPurchase;
// Prints whether the view still reports a purchase listener now that its only handler is removed.
Console.WriteLine($"purchase listener after removing the handler: {view.InAppPurchaseListener != null}");
view.Destroy();
Console.WriteLine($"AdView destroyed: {javaView.Fields["destroyed"]}");

var ad = Java.Lang.Object.GetObject<InterstitialAd>(
	JavaAds.InterstitialAd("interstitial-unit", JavaAds.AdListener(), "InterstitialAdapter", true, false), JniHandleOwnership.TransferLocalRef);
Console.WriteLine($"InterstitialAd: unit {ad.AdUnitId}, loaded {ad.IsLoaded}, loading {ad.IsLoading}, "
	+ $"adapter {ad.MediationAdapterClassName}, ad listener {ad.AdListener != null}");
// The same handler serves the interstitial, and sender's type name in the printed line shows which
// object raised it.
ad.InAppPurchase += onPurchase;
JavaAds.RequestPurchase(ad.Handle, purchase);
// Both requests used the same Java purchase, so each handler call that ran added a 1 to its
// resolutions list.
Console.WriteLine("resolutions recorded on the Java purchase: " + string.Join(", ", (List<int>) JavaObject.FromHandle(purchase).Fields["resolutions"]));

ad.Rewarded += (sender, e) => Console.WriteLine($"rewarded: {e.Reward.Amount} {e.Reward.Type}");
ad.RewardedVideoAdFailedToLoad += (sender, e) => Console.WriteLine($"rewarded video failed to load: error {e.ErrorCode}");
ad.RewardedVideoAdLoaded += (sender, e) => Console.WriteLine("rewarded video loaded");
ad.RewardedVideoAdOpened += (sender, e) => Console.WriteLine("rewarded video opened");
ad.RewardedVideoStarted += (sender, e) => Console.WriteLine("rewarded video started");
ad.RewardedVideoAdClosed += (sender, e) => Console.WriteLine("rewarded video closed");
ad.RewardedVideoAdLeftApplication += (sender, e) => Console.WriteLine("rewarded video left the application");
// Fires failed-to-load with error 3 first, then loaded, opened and started, the reward of 10
// coins, closed and left-application, each reaching the matching handler added above.
JavaAds.RewardedVideoAdFailedToLoad(ad.Handle, 3);
foreach (string callback in new[] { "onRewardedVideoAdLoaded", "onRewardedVideoAdOpened", "onRewardedVideoStarted" })
	JavaAds.RewardedVideo(ad.Handle, callback);
JavaAds.Rewarded(ad.Handle, JavaAds.RewardItem("coins", 10));
JavaAds.RewardedVideo(ad.Handle, "onRewardedVideoAdClosed");
JavaAds.RewardedVideo(ad.Handle, "onRewardedVideoAdLeftApplication");
ad.Show();
Console.WriteLine($"InterstitialAd shown: {JavaObject.FromHandle(ad.Handle).Fields["shown"]}");

var extras = Java.Lang.Object.GetObject<INetworkExtras>(JavaAds.NetworkExtras(), JniHandleOwnership.TransferLocalRef);
Console.WriteLine($"NetworkExtras wrapped as {extras.GetType().Name}");
try {
	// The handle is an AdSize, not a NetworkExtras; only an InvalidCastException is caught, and
	// its message is printed.
	Java.Lang.Object.GetObject<INetworkExtras>(JavaAds.AdSize(1, 1), JniHandleOwnership.TransferLocalRef);
} catch (InvalidCastException e) {
	Console.WriteLine("wrapping an AdSize as INetworkExtras: " + e.Message);
}

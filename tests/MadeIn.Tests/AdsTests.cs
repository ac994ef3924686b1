/*
 * Checks the ads binding against Java ads objects that JavaAds builds on the in-process Java side.
 * Each test wraps a returned reference as a binding object, calls it, and reads the Java object's
 * fields to see what reached Java. Event tests also fire Java callbacks through JavaAds and check
 * that the shared Java listener comes and goes with the handlers. The last tests run the other
 * way: from Java to a managed object, and from a Java object of the wrong class to an interface.
 */
using System;
using System.Collections.Generic;
using AdsSdk;
using Android.Gms.Ads;
using Android.Gms.Ads.Mediation;
using Android.Gms.Ads.Purchase;
using Android.Gms.Ads.Reward;
using Android.Runtime;
using Xunit;

namespace MadeIn.Tests
{
	public class AdsTests
	{
		/// <summary>
		/// The handle must be a fresh local reference, and this call consumes it. GetObject either
		/// returns the Java object's existing managed peer and deletes the reference, or builds a
		/// wrapper that copies it to a global reference and deletes the local one.
		/// </summary>
		private static T Wrap<T>(IntPtr handle) where T : class, IJavaObject
		{
			return Java.Lang.Object.GetObject<T>(handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Reads the Java object's field table directly, going around the binding; a field that was
		/// never set and one set to null both read as null.
		/// </summary>
		private static object Field(IJavaObject obj, string name)
		{
			return JavaObject.FromHandle(obj.Handle).Fields.GetValueOrDefault(name);
		}

		private static AdView NewAdView()
		{
			return Wrap<AdView>(JavaAds.AdView("view-unit", JavaAds.AdSize(320, 50), JavaAds.AdListener(), "ViewAdapter", true));
		}

		private static InterstitialAd NewInterstitial()
		{
			return Wrap<InterstitialAd>(JavaAds.InterstitialAd("interstitial-unit", JavaAds.AdListener(), "InterstitialAdapter", true, false));
		}

		[Fact]
		public void AdView_reads_its_state_from_the_Java_view()
		{
			AdView view = NewAdView();

			Assert.Equal("view-unit", view.AdUnitId);
			Assert.Equal((320, 50), (view.AdSize.Width, view.AdSize.Height));
			Assert.IsType<AdListener>(view.AdListener);
			Assert.Null(view.InAppPurchaseListener);
			Assert.True(view.IsLoading);
			Assert.Equal("ViewAdapter", view.MediationAdapterClassName);
		}

		[Fact]
		public void AdView_pause_resume_and_destroy_reach_the_Java_view()
		{
			AdView view = NewAdView();

			view.Pause();
			// Field returns a boxed bool, which Assert.Equal compares by value with true.
			Assert.Equal(true, Field(view, "paused"));
			view.Resume();
			Assert.Equal(false, Field(view, "paused"));
			view.Destroy();
			Assert.Equal(true, Field(view, "destroyed"));
		}

		// J8 and J10: one Java listener for all handlers, each handler gets the purchase, and the
		// listener is cleared with the last handler.
		private static void InAppPurchase_event_shares_one_listener(IJavaObject ad, Action<EventHandler<InAppPurchaseEventArgs>> add,
			Action<EventHandler<InAppPurchaseEventArgs>> remove)
		{
			var received = new List<string>();
			EventHandler<InAppPurchaseEventArgs> first = (sender, e) => received.Add("first " + e.InAppPurchase.ProductId);
			EventHandler<InAppPurchaseEventArgs> second = (sender, e) => received.Add("second " + e.InAppPurchase.ProductId);

			add(first);
			// Read right after the first add, because that is when EventHelper creates the
			// implementor and sets it on the Java ad.
			object listener = Field(ad, "inAppPurchaseListener");
			add(second);
			Assert.NotNull(listener);
			Assert.Same(listener, Field(ad, "inAppPurchaseListener"));

			// The Java side hands the purchase to the shared listener, and the handlers run in the
			// order they were added.
			JavaAds.RequestPurchase(ad.Handle, JavaAds.InAppPurchase("premium"));
			Assert.Equal(new[] { "first premium", "second premium" }, received);

			remove(first);
			Assert.Same(listener, Field(ad, "inAppPurchaseListener"));
			remove(second);
			Assert.Null(Field(ad, "inAppPurchaseListener"));
		}

		[Fact]
		public void AdView_InAppPurchase_event_installs_one_listener_and_clears_it_with_the_last_handler()
		{
			AdView view = NewAdView();
			InAppPurchase_event_shares_one_listener(view, h => view.InAppPurchase += h, h => view.InAppPurchase -= h);
		}

		[Fact]
		public void InterstitialAd_reads_its_state_and_Show_reaches_the_Java_ad()
		{
			InterstitialAd ad = NewInterstitial();

			Assert.Equal("interstitial-unit", ad.AdUnitId);
			Assert.True(ad.IsLoaded);
			Assert.False(ad.IsLoading);
			Assert.IsType<AdListener>(ad.AdListener);
			Assert.Equal("InterstitialAdapter", ad.MediationAdapterClassName);
			ad.Show();
			Assert.Equal(true, Field(ad, "shown"));
		}

		[Fact]
		public void InterstitialAd_InAppPurchase_event_installs_one_listener_and_clears_it_with_the_last_handler()
		{
			InterstitialAd ad = NewInterstitial();
			InAppPurchase_event_shares_one_listener(ad, h => ad.InAppPurchase += h, h => ad.InAppPurchase -= h);
		}

		[Fact]
		public void InterstitialAd_rewarded_video_events_share_one_listener_and_get_their_data()
		{
			InterstitialAd ad = NewInterstitial();
			var received = new List<string>();
			EventHandler<RewardedEventArgs> rewarded = (s, e) => received.Add("rewarded " + e.Reward.Amount + " " + e.Reward.Type);
			EventHandler<RewardedVideoAdFailedToLoadEventArgs> failed = (s, e) => received.Add("failed " + e.ErrorCode);
			EventHandler closed = (s, e) => received.Add("closed"), left = (s, e) => received.Add("left"),
				loaded = (s, e) => received.Add("loaded"), opened = (s, e) => received.Add("opened"), started = (s, e) => received.Add("started");

			ad.Rewarded += rewarded;
			object listener = Field(ad, "rewardedVideoAdListener");
			ad.RewardedVideoAdFailedToLoad += failed;
			ad.RewardedVideoAdClosed += closed;
			ad.RewardedVideoAdLeftApplication += left;
			ad.RewardedVideoAdLoaded += loaded;
			ad.RewardedVideoAdOpened += opened;
			ad.RewardedVideoStarted += started;
			Assert.NotNull(listener);
			Assert.Same(listener, Field(ad, "rewardedVideoAdListener"));

			// The reward's amount 10 and type "coins", and error code 3, reach the event args,
			// which gives "rewarded 10 coins" and "failed 3".
			JavaAds.Rewarded(ad.Handle, JavaAds.RewardItem("coins", 10));
			JavaAds.RewardedVideoAdFailedToLoad(ad.Handle, 3);
			foreach (string callback in new[] { "onRewardedVideoAdClosed", "onRewardedVideoAdLeftApplication",
				"onRewardedVideoAdLoaded", "onRewardedVideoAdOpened", "onRewardedVideoStarted" })
				JavaAds.RewardedVideo(ad.Handle, callback);
			Assert.Equal(new[] { "rewarded 10 coins", "failed 3", "closed", "left", "loaded", "opened", "started" }, received);

			ad.Rewarded -= rewarded;
			ad.RewardedVideoAdFailedToLoad -= failed;
			ad.RewardedVideoAdClosed -= closed;
			ad.RewardedVideoAdLeftApplication -= left;
			ad.RewardedVideoAdLoaded -= loaded;
			ad.RewardedVideoAdOpened -= opened;
			// Six of the seven handlers are gone, but the implementor is not empty yet, so
			// RemoveEventHandler keeps the listener set.
			Assert.Same(listener, Field(ad, "rewardedVideoAdListener"));
			ad.RewardedVideoStarted -= started;
			Assert.Null(Field(ad, "rewardedVideoAdListener"));
		}

		[Fact]
		public void IInAppPurchase_wrapped_from_Java_reaches_the_Java_purchase()
		{
			// An interface has no constructor, so GetObject wraps the reference in the invoker
			// class that the connector of IInAppPurchase's [Register] names.
			IInAppPurchase purchase = Wrap<IInAppPurchase>(JavaAds.InAppPurchase("premium"));

			purchase.RecordPlayBillingResolution(7);
			purchase.RecordResolution(1);

			Assert.Equal("premium", purchase.ProductId);
			Assert.Equal(new List<int> { 7 }, Field(purchase, "playBillingResolutions"));
			Assert.Equal(new List<int> { 1 }, Field(purchase, "resolutions"));
			// An AdListener is not an InAppPurchase on the Java side, so building the invoker
			// fails; JNIEnv.Unwrapped lets the InvalidCastException through instead of a
			// TargetInvocationException.
			var e = Assert.Throws<InvalidCastException>(() => Wrap<IInAppPurchase>(JavaAds.AdListener()));
			Assert.Equal("Unable to convert instance of type 'com.google.android.gms.ads.AdListener' to type "
				+ "'com.google.android.gms.ads.purchase.InAppPurchase'.", e.Message);
		}

		/// <summary>
		/// Built with the parameterless Object constructor, so it gets a Java peer of its own,
		/// whose class JavaClass.ForType names after this type and gives the Java interfaces of its
		/// registered interfaces.
		/// </summary>
		private class ManagedPurchase : Java.Lang.Object, IInAppPurchase
		{
			public readonly List<string> Calls = new List<string>();
			public string ProductId => "managed";
			public void RecordPlayBillingResolution(int code) => Calls.Add("play billing " + code);
			public void RecordResolution(int code) => Calls.Add("resolution " + code);
		}

		[Fact]
		public void Java_calls_on_a_managed_IInAppPurchase_reach_it_through_the_invoker()
		{
			var purchase = new ManagedPurchase();
			JavaObject peer = JavaObject.FromHandle(purchase.Handle);

			// The peer's class has a managed type, so Call goes to CallManaged, which finds the
			// member whose [Register] has exactly this name and signature; the string comes back
			// as a Java value.
			Assert.Equal("managed", peer.Call("getProductId", "()Ljava/lang/String;"));
			peer.Call("recordPlayBillingResolution", "(I)V", 7);
			peer.Call("recordResolution", "(I)V", 1);

			Assert.Equal(new[] { "play billing 7", "resolution 1" }, purchase.Calls);
		}

		[Fact]
		public void INetworkExtras_wraps_a_Java_NetworkExtras_and_refuses_another_class()
		{
			// A Java NetworkExtras passes the invoker's class check, while an AdSize fails it and
			// the message names both Java classes.
			Assert.NotNull(Wrap<INetworkExtras>(JavaAds.NetworkExtras()));
			var e = Assert.Throws<InvalidCastException>(() => Wrap<INetworkExtras>(JavaAds.AdSize(1, 1)));
			Assert.Contains("'com.google.android.gms.ads.AdSize' to type 'com.google.android.gms.ads.mediation.NetworkExtras'", e.Message);
		}
	}
}

/*
 * Declares the Java rewarded-video listener with its seven callbacks, the event args for the two
 * callbacks that carry data, and a Java-registered implementor that turns each callback into its
 * own .NET event. The implementor holds one delegate field per callback. When Java calls a method,
 * the implementor copies that field and, if it is set, raises it with the stored sender and either
 * a new EventArgs or args wrapping the reward or the error code. A callback with no handler does
 * nothing, and __IsEmpty is true only when all seven fields are null.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Ads.Reward {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.gms.ads.reward']/interface[@name='RewardedVideoAdListener']"
	[Register ("com/google/android/gms/ads/reward/RewardedVideoAdListener")]
	public partial interface IRewardedVideoAdListener : IJavaObject {

		[Register ("onRewarded", "(Lcom/google/android/gms/ads/reward/RewardItem;)V", "")]
		void OnRewarded (global::Android.Gms.Ads.Reward.IRewardItem reward);

		[Register ("onRewardedVideoAdClosed", "()V", "")]
		void OnRewardedVideoAdClosed ();

		[Register ("onRewardedVideoAdFailedToLoad", "(I)V", "")]
		void OnRewardedVideoAdFailedToLoad (int errorCode);

		[Register ("onRewardedVideoAdLeftApplication", "()V", "")]
		void OnRewardedVideoAdLeftApplication ();

		[Register ("onRewardedVideoAdLoaded", "()V", "")]
		void OnRewardedVideoAdLoaded ();

		[Register ("onRewardedVideoAdOpened", "()V", "")]
		void OnRewardedVideoAdOpened ();

		[Register ("onRewardedVideoStarted", "()V", "")]
		void OnRewardedVideoStarted ();
	}

	public partial class RewardedEventArgs : global::System.EventArgs {

		/// <summary>
		/// Holds the reward as given; Amount and Type are read from Java only when a handler asks
		/// for them.
		/// </summary>
		public RewardedEventArgs (global::Android.Gms.Ads.Reward.IRewardItem reward)
		{
			this.reward = reward;
		}

		global::Android.Gms.Ads.Reward.IRewardItem reward;
		public global::Android.Gms.Ads.Reward.IRewardItem Reward {
			get { return reward; }
		}
	}

	public partial class RewardedVideoAdFailedToLoadEventArgs : global::System.EventArgs {

		public RewardedVideoAdFailedToLoadEventArgs (int errorCode)
		{
			this.errorCode = errorCode;
		}

		int errorCode;
		public int ErrorCode {
			get { return errorCode; }
		}
	}

	/// <summary>
	/// The one Java listener behind an interstitial's seven rewarded-video events; each callback
	/// raises its own handler with the sender it was created with.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/google/android/gms/ads/reward/RewardedVideoAdListenerImplementor")]
	internal sealed partial class IRewardedVideoAdListenerImplementor : global::Java.Lang.Object, IRewardedVideoAdListener {

		object sender;

		public IRewardedVideoAdListenerImplementor (object sender)
		{
			this.sender = sender;
		}

#pragma warning disable 0649
		public EventHandler<RewardedEventArgs> OnRewardedHandler;
#pragma warning restore 0649

		public void OnRewarded (global::Android.Gms.Ads.Reward.IRewardItem reward)
		{
			// Each callback copies its field before the null test, so a handler removed
			// concurrently cannot turn into a null call.
			var __h = OnRewardedHandler;
			if (__h != null)
				__h (sender, new RewardedEventArgs (reward));
		}

#pragma warning disable 0649
		public EventHandler OnRewardedVideoAdClosedHandler;
#pragma warning restore 0649

		public void OnRewardedVideoAdClosed ()
		{
			var __h = OnRewardedVideoAdClosedHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

#pragma warning disable 0649
		public EventHandler<RewardedVideoAdFailedToLoadEventArgs> OnRewardedVideoAdFailedToLoadHandler;
#pragma warning restore 0649

		public void OnRewardedVideoAdFailedToLoad (int errorCode)
		{
			var __h = OnRewardedVideoAdFailedToLoadHandler;
			// The error code goes into the args unchanged: a call with 3 reaches the handler as
			// ErrorCode 3.
			if (__h != null)
				__h (sender, new RewardedVideoAdFailedToLoadEventArgs (errorCode));
		}

#pragma warning disable 0649
		public EventHandler OnRewardedVideoAdLeftApplicationHandler;
#pragma warning restore 0649

		public void OnRewardedVideoAdLeftApplication ()
		{
			var __h = OnRewardedVideoAdLeftApplicationHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

#pragma warning disable 0649
		public EventHandler OnRewardedVideoAdLoadedHandler;
#pragma warning restore 0649

		public void OnRewardedVideoAdLoaded ()
		{
			var __h = OnRewardedVideoAdLoadedHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

#pragma warning disable 0649
		public EventHandler OnRewardedVideoAdOpenedHandler;
#pragma warning restore 0649

		public void OnRewardedVideoAdOpened ()
		{
			var __h = OnRewardedVideoAdOpenedHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

#pragma warning disable 0649
		public EventHandler OnRewardedVideoStartedHandler;
#pragma warning restore 0649

		public void OnRewardedVideoStarted ()
		{
			var __h = OnRewardedVideoStartedHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		internal static bool __IsEmpty (IRewardedVideoAdListenerImplementor value)
		{
			// All seven fields must be null; with any one handler left, for example only Rewarded,
			// this returns false.
			return value.OnRewardedHandler == null && value.OnRewardedVideoAdClosedHandler == null
				&& value.OnRewardedVideoAdFailedToLoadHandler == null && value.OnRewardedVideoAdLeftApplicationHandler == null
				&& value.OnRewardedVideoAdLoadedHandler == null && value.OnRewardedVideoAdOpenedHandler == null
				&& value.OnRewardedVideoStartedHandler == null;
		}
	}
}

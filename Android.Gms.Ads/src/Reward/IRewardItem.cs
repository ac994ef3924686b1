/*
 * Declares the Java reward item interface and the invoker that wraps any Java object implementing
 * it. The invoker checks the handle's type before the base constructor takes it and keeps a global
 * reference to the object's own runtime class. It resolves getAmount and getType against that
 * class on first use and caches the IDs per instance. Dispose releases that global reference
 * before the base releases the object.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Ads.Reward {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.gms.ads.reward']/interface[@name='RewardItem']"
	[Register ("com/google/android/gms/ads/reward/RewardItem", "", "Android.Gms.Ads.Reward.IRewardItemInvoker")]
	public partial interface IRewardItem : IJavaObject {

		int Amount {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.ads.reward']/interface[@name='RewardItem']/method[@name='getAmount' and count(parameter)=0]"
			[Register ("getAmount", "()I", "")] get;
		}

		string Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.ads.reward']/interface[@name='RewardItem']/method[@name='getType' and count(parameter)=0]"
			[Register ("getType", "()Ljava/lang/String;", "")] get;
		}
	}

	[global::Android.Runtime.Register ("com/google/android/gms/ads/reward/RewardItem", DoNotGenerateAcw=true)]
	internal partial class IRewardItemInvoker : global::Java.Lang.Object, IRewardItem {

		/// <summary>
		/// Resolved once when the type initializes; Validate uses it only to test each incoming
		/// instance.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/android/gms/ads/reward/RewardItem");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IRewardItemInvoker); }
		}

		IntPtr class_ref;

		static IntPtr Validate (IntPtr handle)
		{
			// Runs inside the base constructor call, so a handle of the wrong Java type throws
			// InvalidCastException before any wrapper state exists.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.android.gms.ads.reward.RewardItem"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Skipped when the reference was never made or is already released, so a second
			// Dispose deletes nothing here.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IRewardItemInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class comes from the instance, not the interface, so method IDs resolve against
			// the concrete Java class; the local reference is promoted to a global one and then
			// deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		IntPtr id_getAmount;
		public int Amount {
			get {
				if (id_getAmount == IntPtr.Zero)
					id_getAmount = JNIEnv.GetMethodID (class_ref, "getAmount", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getAmount);
			}
		}

		IntPtr id_getType;
		public string Type {
			get {
				if (id_getType == IntPtr.Zero)
					id_getType = JNIEnv.GetMethodID (class_ref, "getType", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getType), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}

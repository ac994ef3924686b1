// Stand-in for Mono.Android's Java.Lang.Object: the managed side of a Java object. A wrapper holds
// a global reference to an existing Java object; a managed object made with the parameterless
// constructor (an implementor, a managed listener) gets a Java peer of its own, whose calls come
// back to it.
using System;
using System.Reflection;
using Android.Runtime;

namespace Java.Lang {

	public class Object : IJavaObject, IDisposable {

		public IntPtr Handle { get; private set; }

		protected virtual IntPtr ThresholdClass {
			get { return JNIEnv.FindClass ("java/lang/Object"); }
		}

		protected virtual Type ThresholdType {
			get { return typeof (Object); }
		}

		public Object ()
		{
			Handle = JNIEnv.NewRef (new JavaObject (JavaClass.ForType (GetType ()), this));
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			Handle = transfer == JniHandleOwnership.TransferGlobalRef ? handle : JNIEnv.NewGlobalRef (handle);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JNIEnv.DeleteLocalRef (handle);
			var target = JavaObject.FromHandle (Handle);
			if (target != null && target.Peer == null)
				target.Peer = this;
		}

		public void Dispose ()
		{
			Dispose (true);
		}

		protected virtual void Dispose (bool disposing)
		{
			var target = JavaObject.FromHandle (Handle);
			if (target != null && target.Peer == this)
				target.Peer = null;
			JNIEnv.DeleteGlobalRef (Handle);
			Handle = IntPtr.Zero;
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return (T) GetObject (handle, transfer, typeof (T));
		}

		/// <summary>
		/// The managed peer that the Java object already has, else a new wrapper: of the binding
		/// class asked for, or for an interface, of the invoker that its [Register] names.
		/// </summary>
		internal static IJavaObject GetObject (IntPtr handle, JniHandleOwnership transfer, Type type)
		{
			if (handle == IntPtr.Zero)
				return null;
			var target = JavaObject.FromHandle (handle);
			if (target != null && target.Peer != null) {
				if (transfer != JniHandleOwnership.DoNotTransfer)
					JNIEnv.DeleteLocalRef (handle);
				return target.Peer;
			}
			if (type.IsInterface)
				type = type.Assembly.GetType (type.GetCustomAttribute<RegisterAttribute> ().Connector, true);
			var constructor = type.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
					new [] { typeof (IntPtr), typeof (JniHandleOwnership) }, null);
			return (IJavaObject) JNIEnv.Unwrapped (() => constructor.Invoke (new object [] { handle, transfer }));
		}
	}
}

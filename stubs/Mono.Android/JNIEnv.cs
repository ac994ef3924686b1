// Stand-in for Mono.Android's Android.Runtime.JNIEnv: the JNI calls that the ads binding makes,
// run against the in-process Java side (JavaObject.cs) instead of a Java VM. A reference, local or
// global, is a number that stands for a Java object (a JavaObject, a JavaClass or a string) until
// it is deleted; a method id stands for a method's name and signature.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Reflection;
using System.Threading;

namespace Android.Runtime {

	public static class JNIEnv {

		static readonly ConcurrentDictionary<IntPtr, object> references = new ConcurrentDictionary<IntPtr, object> ();
		static readonly ConcurrentDictionary<IntPtr, string []> methods = new ConcurrentDictionary<IntPtr, string []> ();
		static long last;

		internal static IntPtr NewRef (object target)
		{
			if (target == null)
				return IntPtr.Zero;
			var handle = (IntPtr) Interlocked.Increment (ref last);
			references [handle] = target;
			return handle;
		}

		internal static object Target (IntPtr handle)
		{
			object target;
			if (handle == IntPtr.Zero)
				return null;
			if (!references.TryGetValue (handle, out target))
				throw new ArgumentException ("Not a live JNI reference: " + handle);
			return target;
		}

		/// <summary>
		/// Runs a call on the Java side, and shows a managed exception as it was thrown rather than
		/// wrapped by reflection.
		/// </summary>
		internal static object Unwrapped (Func<object> call)
		{
			try {
				return call ();
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
		}

		public static IntPtr FindClass (string classname)
		{
			return NewRef (JavaClass.Get (classname));
		}

		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = FindClass (classname);
			return cachedJniClassHandle;
		}

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature)
		{
			var id = (IntPtr) Interlocked.Increment (ref last);
			methods [id] = new [] { name, signature };
			return id;
		}

		static unsafe object Call (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			string name = methods [jmethod] [0], signature = methods [jmethod] [1];
			var args = new List<object> ();
			// The signature tells what each argument is: an int, or a reference to a Java object.
			for (int i = 1; signature [i] != ')'; i++) {
				args.Add (signature [i] == 'I' ? (object) parms [args.Count].i : Target (parms [args.Count].l));
				if (signature [i] == 'L')
					i = signature.IndexOf (';', i);
			}
			return ((JavaObject) Target (jobject)).Call (name, signature, args.ToArray ());
		}

		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod)
		{
			return NewRef (Call (jobject, jmethod, null));
		}

		public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod)
		{
			return (bool) (Call (jobject, jmethod, null) ?? false);
		}

		public static unsafe int CallIntMethod (IntPtr jobject, IntPtr jmethod)
		{
			return (int) (Call (jobject, jmethod, null) ?? 0);
		}

		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod)
		{
			Call (jobject, jmethod, null);
		}

		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			Call (jobject, jmethod, parms);
		}

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			var text = (string) Target (value);
			if (transfer != JniHandleOwnership.DoNotTransfer)
				DeleteLocalRef (value);
			return text;
		}

		public static IntPtr NewString (string text)
		{
			return NewRef (text);
		}

		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz)
		{
			return JavaClass.Of (Target (obj)).IsAssignableTo ((JavaClass) Target (clazz));
		}

		public static string GetClassNameFromInstance (IntPtr jobject)
		{
			return JavaClass.Of (Target (jobject)).Name.Replace ('/', '.');
		}

		public static IntPtr GetObjectClass (IntPtr jobject)
		{
			return NewRef (JavaClass.Of (Target (jobject)));
		}

		public static IntPtr NewGlobalRef (IntPtr jobject)
		{
			return NewRef (Target (jobject));
		}

		public static void DeleteGlobalRef (IntPtr jobject)
		{
			object target;
			references.TryRemove (jobject, out target);
		}

		public static void DeleteLocalRef (IntPtr jobject)
		{
			DeleteGlobalRef (jobject);
		}
	}
}

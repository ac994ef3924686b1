// Stand-in for Mono.Android's Android.Runtime types that the ads binding uses, with the meaning
// they have there; the JNI calls themselves run against the in-process Java side (JavaObject.cs).
using System;
using System.Runtime.InteropServices;

namespace Android.Runtime {

	public interface IJavaObject {
		IntPtr Handle { get; }
	}

	/// <summary>
	/// What a wrapper does with the reference it is given: copy it, or take over a local or global
	/// one and release it.
	/// </summary>
	public enum JniHandleOwnership {
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	/// <summary>
	/// The Java name of a type or member: a class, its signature and connector for a member; the
	/// connector names the static method that hands out the callback Java calls it through.
	/// </summary>
	[AttributeUsage (AttributeTargets.All, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; private set; }
		public string Signature { get; private set; }
		public string Connector { get; private set; }
		public bool DoNotGenerateAcw { get; set; }
	}

	/// <summary>
	/// One JNI argument: an int, or the handle of a Java object.
	/// </summary>
	[StructLayout (LayoutKind.Explicit)]
	public struct JValue {
		[FieldOffset (0)] internal int i;
		[FieldOffset (0)] internal IntPtr l;

		public JValue (int value) : this ()
		{
			i = value;
		}

		public JValue (IJavaObject value) : this ()
		{
			l = value == null ? IntPtr.Zero : value.Handle;
		}
	}

	public static class JNINativeWrapper {
		/// <summary>
		/// Mono.Android wraps the callback so that a managed exception reaches Java; here managed
		/// code calls it directly, so it is handed on as it is.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg)
		{
			return dlg;
		}
	}
}

// Stand-in for the Java side of Mono.Android's JNI runtime: an in-process table of Java classes
// and objects. A Java class has a superclass, interfaces and the methods that some Java code
// (such as the ads SDK's stand-in) gives it; a Java object has its class and its fields. A method
// with no code of its own follows one rule: getX and isX read field x, setX writes it. The Java
// peer of a managed object instead hands each call to that object, as Mono.Android does.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Runtime {

	public sealed class JavaClass {

		static readonly ConcurrentDictionary<string, JavaClass> classes = new ConcurrentDictionary<string, JavaClass> ();

		public string Name { get; private set; }
		public JavaClass Super { get; set; }
		public JavaClass [] Interfaces { get; set; } = new JavaClass [0];
		public Dictionary<string, Func<JavaObject, object [], object>> Methods { get; } = new Dictionary<string, Func<JavaObject, object [], object>> ();

		/// <summary>
		/// The managed type whose objects this class is the Java peer class of, or null for a Java
		/// class.
		/// </summary>
		internal Type ManagedType { get; private set; }

		/// <summary>
		/// The class of that name, made on first use, as a class loader would find it.
		/// </summary>
		public static JavaClass Get (string name)
		{
			return classes.GetOrAdd (name, n => new JavaClass { Name = n });
		}

		internal static JavaClass Of (object target)
		{
			var obj = target as JavaObject;
			return obj != null ? obj.Class : Get (target is string ? "java/lang/String" : "java/lang/Class");
		}

		/// <summary>
		/// The Java peer class of a managed type: named by its [Register], or after the type, and
		/// implementing the Java interfaces of the interfaces that it implements.
		/// </summary>
		internal static JavaClass ForType (Type type)
		{
			var register = type.GetCustomAttribute<RegisterAttribute> (false);
			var javaClass = Get (register != null ? register.Name : type.FullName.Replace ('.', '/'));
			if (javaClass.ManagedType != null)
				return javaClass;
			javaClass.Interfaces = type.GetInterfaces ()
				.Select (i => i.GetCustomAttribute<RegisterAttribute> ())
				.Where (r => r != null)
				.Select (r => Get (r.Name)).ToArray ();
			javaClass.ManagedType = type;
			return javaClass;
		}

		public bool IsAssignableTo (JavaClass other)
		{
			return this == other || (Super != null && Super.IsAssignableTo (other)) || Interfaces.Any (i => i.IsAssignableTo (other));
		}
	}

	public sealed class JavaObject {

		public JavaObject (string className)
		{
			Class = JavaClass.Get (className);
		}

		internal JavaObject (JavaClass javaClass, IJavaObject peer)
		{
			Class = javaClass;
			Peer = peer;
		}

		public JavaClass Class { get; private set; }
		public Dictionary<string, object> Fields { get; } = new Dictionary<string, object> ();

		/// <summary>
		/// The managed object that stands for this one: the object itself for a managed object's
		/// peer, else the wrapper made first.
		/// </summary>
		internal IJavaObject Peer { get; set; }

		/// <summary>
		/// The Java object that a reference stands for; null for a string or a class.
		/// </summary>
		public static JavaObject FromHandle (IntPtr handle)
		{
			return JNIEnv.Target (handle) as JavaObject;
		}

		public IntPtr NewLocalRef ()
		{
			return JNIEnv.NewRef (this);
		}

		/// <summary>
		/// Runs a Java method on this object. Arguments and result are Java values: a JavaObject,
		/// a string, an int, a bool or null.
		/// </summary>
		public object Call (string name, string signature, params object [] args)
		{
			if (Class.ManagedType != null)
				return CallManaged (name, signature, args);
			for (var javaClass = Class; javaClass != null; javaClass = javaClass.Super) {
				Func<JavaObject, object [], object> method;
				if (javaClass.Methods.TryGetValue (name, out method))
					return method (this, args);
			}
			if (name.StartsWith ("set")) {
				Fields [Field (name, 3)] = args [0];
				return null;
			}
			if (!name.StartsWith ("get") && !name.StartsWith ("is"))
				throw new MissingMethodException (Class.Name, name);
			object value;
			Fields.TryGetValue (Field (name, name.StartsWith ("is") ? 2 : 3), out value);
			return value;
		}

		static string Field (string method, int prefix)
		{
			return char.ToLowerInvariant (method [prefix]) + method.Substring (prefix + 1);
		}

		/// <summary>
		/// Finds the member that a [Register] of the peer's type or its interfaces names. With a
		/// connector, Java calls the callback that the connector's static method hands out, passing
		/// references, as Mono.Android does; with none, the member is called straight, each Java
		/// object wrapped as its parameter's type.
		/// </summary>
		object CallManaged (string name, string signature, object [] args)
		{
			var type = Peer.GetType ();
			var found = new [] { type }.Concat (type.GetInterfaces ())
				.SelectMany (t => t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				.Select (m => new { Member = m, Register = m.GetCustomAttribute<RegisterAttribute> () })
				.First (m => m.Register != null && m.Register.Name == name && m.Register.Signature == signature);
			var member = found.Member;
			var register = found.Register;
			if (string.IsNullOrEmpty (register.Connector)) {
				var parameters = member.GetParameters ();
				var values = args.Select ((a, i) => a is JavaObject
					? Java.Lang.Object.GetObject (((JavaObject) a).NewLocalRef (), JniHandleOwnership.TransferLocalRef, parameters [i].ParameterType)
					: a).ToArray ();
				var result = JNIEnv.Unwrapped (() => member.Invoke (Peer, values));
				return result is IJavaObject ? JNIEnv.Target (((IJavaObject) result).Handle) : result;
			}
			var connector = register.Connector.Split (':');
			var handlerType = connector.Length > 1 ? Type.GetType (connector [1], true) : member.DeclaringType;
			var callback = (Delegate) handlerType.GetMethod (connector [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke (null, null);
			var jniArgs = new object [] { IntPtr.Zero, NewLocalRef () }
				.Concat (args.Select (a => a is int || a is bool ? a : (object) JNIEnv.NewRef (a))).ToArray ();
			var returned = JNIEnv.Unwrapped (() => callback.DynamicInvoke (jniArgs));
			foreach (var reference in jniArgs.Skip (1).OfType<IntPtr> ())
				JNIEnv.DeleteLocalRef (reference);
			if (!(returned is IntPtr))
				return returned;
			var value = JNIEnv.Target ((IntPtr) returned);
			JNIEnv.DeleteLocalRef ((IntPtr) returned);
			return value;
		}
	}
}

// Stand-in for the Java VM's JNI reference tables (Mono.Android runtime): no VM runs here. A handle
// is a number that names an in-memory Java-side value (an instance, a class, a string or an array);
// local and global references are separate handles to the same value, deleted one by one.
using System;
using System.Collections.Generic;

namespace Java.Interop
{
	internal static class JniHandleTable
	{
		/// <summary>A Java instance: its class name, its managed peer once bound, its fields.</summary>
		internal sealed class JavaInstance
		{
			public readonly string ClassName;
			public IJavaPeerable Peer;
			public readonly Dictionary<string, object> Fields = new Dictionary<string, object> ();
			public JavaInstance (string className) { ClassName = className; }
		}

		/// <summary>A Java class, one per JNI name.</summary>
		internal sealed class JavaClass
		{
			public readonly string Name;
			public JavaClass (string name) { Name = name; }
		}

		static readonly object gate = new object ();
		static readonly Dictionary<IntPtr, object> targets = new Dictionary<IntPtr, object> ();
		static readonly Dictionary<string, JavaClass> classes = new Dictionary<string, JavaClass> ();
		static long next;

		public static IntPtr NewRef (object target)
		{
			if (target == null)
				return IntPtr.Zero;
			lock (gate) {
				var handle = new IntPtr (++next);
				targets [handle] = target;
				return handle;
			}
		}

		public static object Target (IntPtr handle)
		{
			lock (gate)
				return targets.TryGetValue (handle, out var target) ? target : null;
		}

		public static void Delete (IntPtr handle)
		{
			lock (gate)
				targets.Remove (handle);
		}

		public static JavaClass Class (string name)
		{
			lock (gate) {
				if (!classes.TryGetValue (name, out var c))
					classes [name] = c = new JavaClass (name);
				return c;
			}
		}

		/// <summary>The JNI name of the Java class behind a handle ("java/lang/String" for a string).</summary>
		public static string ClassNameOf (IntPtr handle)
		{
			switch (Target (handle)) {
			case JavaInstance i: return i.ClassName;
			case JavaClass _: return "java/lang/Class";
			case string _: return "java/lang/String";
			case Array a: return "[" + a.GetType ().GetElementType ().Name;
			default: return null;
			}
		}

		/// <summary>The JNI name a managed peer type is registered under, or null.</summary>
		public static string JniNameOf (Type type)
		{
			var register = (Android.Runtime.RegisterAttribute) Attribute.GetCustomAttribute (type, typeof (Android.Runtime.RegisterAttribute), false);
			return register?.Name;
		}
	}
}

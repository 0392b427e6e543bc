// Stand-in for Android.Runtime.JNIEnv (Mono.Android runtime): no Java VM runs here. References name
// in-memory Java-side values (Java.Interop.JniHandleTable): strings and arrays are kept as copies, so
// what goes in comes back out; a Java method called through it does nothing and returns its type's
// default.
using System;
using Java.Interop;

namespace Android.Runtime
{
	public static class JNIEnv
	{
		public static IntPtr NewGlobalRef (IntPtr jobject) => JniHandleTable.NewRef (JniHandleTable.Target (jobject));

		public static void DeleteGlobalRef (IntPtr jobject) => JniHandleTable.Delete (jobject);

		public static void DeleteLocalRef (IntPtr jobject) => JniHandleTable.Delete (jobject);

		/// <summary>A new local reference to the peer's Java object; zero for null.</summary>
		public static IntPtr ToLocalJniHandle (IJavaObject value)
		{
			return value == null ? IntPtr.Zero : JniHandleTable.NewRef (JniHandleTable.Target (value.Handle));
		}

		public static IntPtr NewString (string text) => JniHandleTable.NewRef (text);

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			var text = JniHandleTable.Target (value) as string;
			Release (value, transfer);
			return text;
		}

		/// <summary>A new Java array holding a copy of array; zero for null.</summary>
		public static IntPtr NewArray<T> (T [] array) => JniHandleTable.NewRef (array?.Clone ());

		/// <summary>A managed copy of the Java array behind array_ptr, of element type; null for a Java null.</summary>
		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			var source = JniHandleTable.Target (array_ptr) as Array;
			Release (array_ptr, transfer);
			if (source == null)
				return null;
			var copy = Array.CreateInstance (element_type, source.Length);
			Array.Copy (source, copy, source.Length);
			return copy;
		}

		public static void CopyArray<T> (T [] src, IntPtr dest)
		{
			if (src != null && JniHandleTable.Target (dest) is Array target)
				Array.Copy (src, target, Math.Min (src.Length, target.Length));
		}

		public static void CopyArray<T> (IntPtr src, T [] dest)
		{
			if (dest != null && JniHandleTable.Target (src) is Array source)
				Array.Copy (source, dest, Math.Min (source.Length, dest.Length));
		}

		public static IntPtr GetObjectClass (IntPtr jobject)
		{
			string name = JniHandleTable.ClassNameOf (jobject);
			return name == null ? IntPtr.Zero : JniHandleTable.NewRef (JniHandleTable.Class (name));
		}

		/// <summary>Java's name of the object's class, dotted ("java.lang.String").</summary>
		public static string GetClassNameFromInstance (IntPtr jobject) => JniHandleTable.ClassNameOf (jobject)?.Replace ('/', '.');

		/// <summary>
		/// True when the object's class is the class, or its managed peer's type (or a base type or
		/// interface of it) is registered under the class's name.
		/// </summary>
		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz)
		{
			if (!(JniHandleTable.Target (clazz) is JniHandleTable.JavaClass javaClass))
				return false;
			var target = JniHandleTable.Target (obj);
			if (JniHandleTable.ClassNameOf (obj) == javaClass.Name)
				return true;
			if (!(target is JniHandleTable.JavaInstance instance) || instance.Peer == null)
				return false;
			for (var type = instance.Peer.GetType (); type != null; type = type.BaseType)
				if (JniHandleTable.JniNameOf (type) == javaClass.Name)
					return true;
			foreach (var type in instance.Peer.GetType ().GetInterfaces ())
				if (JniHandleTable.JniNameOf (type) == javaClass.Name)
					return true;
			return false;
		}

		/// <summary>A method id: a handle naming the method; the stand-in calls nothing through it.</summary>
		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => JniHandleTable.NewRef (name + signature);

		public static string GetJniName (Type type) => JniHandleTable.JniNameOf (type);

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod)
		{
		}

		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
		}

		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) => default;

		public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => default;

		public static short CallShortMethod (IntPtr jobject, IntPtr jmethod) => default;

		public static unsafe int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => default;

		public static unsafe double CallDoubleMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => default;

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) => default;

		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => default;

		static void Release (IntPtr handle, JniHandleOwnership transfer)
		{
			if (transfer != JniHandleOwnership.DoNotTransfer)
				JniHandleTable.Delete (handle);
		}
	}
}

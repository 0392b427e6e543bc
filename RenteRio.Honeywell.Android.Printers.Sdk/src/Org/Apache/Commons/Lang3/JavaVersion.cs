/*
 * Exposes the Java enum org.apache.commons.lang3.JavaVersion to managed code, with every constant,
 * comparison and enum helper forwarding through JNI to the Java class instead of keeping managed
 * state. All members share the single static _members table. That table binds the Java class name
 * to this type and resolves fields and methods by name plus JNI signature string. The constant
 * getters read static Java fields, AtLeast and AtMost call instance methods on the wrapped Java
 * object, and ValueOf and Values call static methods. Each Java reference that comes back is
 * handed to a managed wrapper.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Commons.Lang3
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.commons.lang3']/class[@name='JavaVersion']"
	[global::Android.Runtime.Register ("org/apache/commons/lang3/JavaVersion", DoNotGenerateAcw=true)]
	public sealed class JavaVersion : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.commons.lang3']/class[@name='JavaVersion']/field[@name='JAVA_0_9']"
		[Register ("JAVA_0_9")]
		public static global::Org.Apache.Commons.Lang3.JavaVersion Java09 {
			get {
				// Each constant getter looks up the static Java field by a key made of the field
				// name, a dot and its JNI type descriptor. It then wraps the returned local
				// reference with TransferLocalRef, so the wrapper takes over releasing it. Nothing
				// is cached here, so every read goes back through JNI. The key must match the Java
				// field exactly, or the lookup fails at run time.
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.JavaVersion> (_members.StaticFields.GetObjectValue ("JAVA_0_9.Lorg/apache/commons/lang3/JavaVersion;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.commons.lang3']/class[@name='JavaVersion']/field[@name='JAVA_10']"
		[Register ("JAVA_10")]
		public static global::Org.Apache.Commons.Lang3.JavaVersion Java10 {
			get {
				// Java10 through Java17 follow the same pattern, each key naming the Java field
				// JAVA_ followed by the same digits as the property name.
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.JavaVersion> (_members.StaticFields.GetObjectValue ("JAVA_10.Lorg/apache/commons/lang3/JavaVersion;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.commons.lang3']/class[@name='JavaVersion']/field[@name='JAVA_11']"
		[Register ("JAVA_11")]
		public static global::Org.Apache.Commons.Lang3.JavaVersion Java11 {
			get {
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.JavaVersion> (_members.StaticFields.GetObjectValue ("JAVA_11.Lorg/apache/commons/lang3/JavaVersion;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.commons.lang3']/class[@name='JavaVersion']/field[@name='JAVA_12']"
		[Register ("JAVA_12")]
		public static global::Org.Apache.Commons.Lang3.JavaVersion Java12 {
			get {
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.JavaVersion> (_members.StaticFields.GetObjectValue ("JAVA_12.Lorg/apache/commons/lang3/JavaVersion;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.commons.lang3']/class[@name='JavaVersion']/field[@name='JAVA_13']"
		[Register ("JAVA_13")]
		public static global::Org.Apache.Commons.Lang3.JavaVersion Java13 {
			get {
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.JavaVersion> (_members.StaticFields.GetObjectValue ("JAVA_13.Lorg/apache/commons/lang3/JavaVersion;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.commons.lang3']/class[@name='JavaVersion']/field[@name='JAVA_14']"
		[Register ("JAVA_14")]
		public static global::Org.Apache.Commons.Lang3.JavaVersion Java14 {
			get {
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.JavaVersion> (_members.StaticFields.GetObjectValue ("JAVA_14.Lorg/apache/commons/lang3/JavaVersion;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.commons.lang3']/class[@name='JavaVersion']/field[@name='JAVA_15']"
		[Register ("JAVA_15")]
		public static global::Org.Apache.Commons.Lang3.JavaVersion Java15 {
			get {
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.JavaVersion> (_members.StaticFields.GetObjectValue ("JAVA_15.Lorg/apache/commons/lang3/JavaVersion;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.commons.lang3']/class[@name='JavaVersion']/field[@name='JAVA_16']"
		[Register ("JAVA_16")]
		public static global::Org.Apache.Commons.Lang3.JavaVersion Java16 {
			get {
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.JavaVersion> (_members.StaticFields.GetObjectValue ("JAVA_16.Lorg/apache/commons/lang3/JavaVersion;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.commons.lang3']/class[@name='JavaVersion']/field[@name='JAVA_17']"
		[Register ("JAVA_17")]
		public static global::Org.Apache.Commons.Lang3.JavaVersion Java17 {
			get {
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.JavaVersion> (_members.StaticFields.GetObjectValue ("JAVA_17.Lorg/apache/commons/lang3/JavaVersion;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.commons.lang3']/class[@name='JavaVersion']/field[@name='JAVA_1_8']"
		[Register ("JAVA_1_8")]
		public static global::Org.Apache.Commons.Lang3.JavaVersion Java18 {
			get {
				// Java18 reads the field JAVA_1_8, not a field JAVA_18, so the property name alone
				// does not tell you the Java field; check the key string when adding or renaming
				// constants.
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.JavaVersion> (_members.StaticFields.GetObjectValue ("JAVA_1_8.Lorg/apache/commons/lang3/JavaVersion;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.commons.lang3']/class[@name='JavaVersion']/field[@name='JAVA_1_9']"
		[global::System.Obsolete ("deprecated")]
		[Register ("JAVA_1_9")]
		public static global::Org.Apache.Commons.Lang3.JavaVersion Java19 {
			// Java19 maps to JAVA_1_9 and carries Obsolete, so callers get an obsolete warning;
			// the getter itself works like the others.
			get {
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.JavaVersion> (_members.StaticFields.GetObjectValue ("JAVA_1_9.Lorg/apache/commons/lang3/JavaVersion;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.commons.lang3']/class[@name='JavaVersion']/field[@name='JAVA_9']"
		[Register ("JAVA_9")]
		public static global::Org.Apache.Commons.Lang3.JavaVersion Java9 {
			get {
				// Java9 reads JAVA_9, a separate field from the JAVA_1_9 read by Java19, and
				// Java09 reads JAVA_0_9; these are three distinct keys even though the names look
				// alike.
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.JavaVersion> (_members.StaticFields.GetObjectValue ("JAVA_9.Lorg/apache/commons/lang3/JavaVersion;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.commons.lang3']/class[@name='JavaVersion']/field[@name='JAVA_RECENT']"
		[Register ("JAVA_RECENT")]
		public static global::Org.Apache.Commons.Lang3.JavaVersion JavaRecent {
			get {
				// JavaRecent reads the field JAVA_RECENT in the same way; which constant that
				// field holds is decided on the Java side, not here.
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.JavaVersion> (_members.StaticFields.GetObjectValue ("JAVA_RECENT.Lorg/apache/commons/lang3/JavaVersion;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Hides the inherited class_ref so internal callers get the JNI class handle for this Java
		/// class, taken from _members rather than from the base type.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning _members here makes operations inherited from Java.Lang.Object resolve against
		/// this class's JNI type instead of the base class's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both come from _members, so the JNI class handle and
		/// managed type reported to the base class stay consistent with JniPeerMembers.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// ManagedPeerType is the typeof(JavaVersion) passed in when _members was built.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Built once during type initialization and shared by every member of this class. The JNI
		/// class name must match the Java class exactly, since all field and method lookups go
		/// through this table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/apache/commons/lang3/JavaVersion", typeof (JavaVersion));

		/// <summary>
		/// Wraps an existing Java reference, with transfer deciding whether the wrapper takes over
		/// that reference. There is no public constructor, so instances come only from the constant
		/// getters, ValueOf and Values.
		/// </summary>
		internal JavaVersion (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3']/class[@name='JavaVersion']/method[@name='atLeast' and count(parameter)=1 and parameter[1][@type='org.apache.commons.lang3.JavaVersion']]"
		[Register ("atLeast", "(Lorg/apache/commons/lang3/JavaVersion;)Z", "")]
		public unsafe bool AtLeast (global::Org.Apache.Commons.Lang3.JavaVersion? requiredVersion)
		{
			// The id combines the Java method name with its JNI signature: one JavaVersion
			// argument, returning a boolean written as Z.
			const string __id = "atLeast.(Lorg/apache/commons/lang3/JavaVersion;)Z";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null requiredVersion is sent to Java as a zero handle; otherwise the wrapper's
				// existing handle is passed on without creating a new reference.
				__args [0] = new JniArgumentValue (requiredVersion == null ? IntPtr.Zero : ((global::Java.Lang.Object) requiredVersion).Handle);
				// The call runs on the Java object behind this wrapper, and the boolean result
				// comes straight from the Java method.
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// KeepAlive keeps the argument's wrapper reachable until the JNI call has
				// returned, so its handle cannot be released while Java is still using it.
				global::System.GC.KeepAlive (requiredVersion);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3']/class[@name='JavaVersion']/method[@name='atMost' and count(parameter)=1 and parameter[1][@type='org.apache.commons.lang3.JavaVersion']]"
		[Register ("atMost", "(Lorg/apache/commons/lang3/JavaVersion;)Z", "")]
		public unsafe bool AtMost (global::Org.Apache.Commons.Lang3.JavaVersion? requiredVersion)
		{
			const string __id = "atMost.(Lorg/apache/commons/lang3/JavaVersion;)Z";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (requiredVersion == null ? IntPtr.Zero : ((global::Java.Lang.Object) requiredVersion).Handle);
				// AtMost marshals its argument exactly like AtLeast and differs only in the Java
				// method named by the id.
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (requiredVersion);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3']/class[@name='JavaVersion']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lorg/apache/commons/lang3/JavaVersion;", "")]
		public static unsafe global::Org.Apache.Commons.Lang3.JavaVersion? ValueOf (string? name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lorg/apache/commons/lang3/JavaVersion;";
			// The Java string is created before the try block. Once creation succeeds, the finally
			// clause releases it on every path, including when the Java call throws.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The result's local reference is handed to the new wrapper with TransferLocalRef,
				// so it is not deleted here.
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.JavaVersion> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes only the temporary argument string; the returned enum reference belongs
				// to the wrapper.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3']/class[@name='JavaVersion']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lorg/apache/commons/lang3/JavaVersion;", "")]
		public static unsafe global::Org.Apache.Commons.Lang3.JavaVersion?[]? Values ()
		{
			const string __id = "values.()[Lorg/apache/commons/lang3/JavaVersion;";
			try {
				// values takes no arguments, so null is passed for the argument array.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray turns the returned Java array into a managed JavaVersion array and,
				// through TransferLocalRef, takes over the array's local reference.
				return (global::Org.Apache.Commons.Lang3.JavaVersion?[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Org.Apache.Commons.Lang3.JavaVersion));
			} finally {
			}
		}

	}
}

/*
 * Lets managed code create the Java exception org.apache.commons.lang3.NotImplementedException, a
 * subclass of Java's UnsupportedOperationException, and read its code string. Each public
 * constructor converts its string arguments to JNI local references. It then builds the Java
 * object in three steps: StartCreateInstance, SetHandle to attach the new reference, and
 * FinishCreateInstance with the same arguments. The string references are deleted in a finally
 * block. The Code property calls getCode virtually, while GetGetCodeHandler and n_GetCode form the
 * reverse path that lets Java calls to getCode reach the managed Code. All paths share the static
 * _members table.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Commons.Lang3
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.commons.lang3']/class[@name='NotImplementedException']"
	[global::Android.Runtime.Register ("org/apache/commons/lang3/NotImplementedException", DoNotGenerateAcw=true)]
	public class NotImplementedException : global::Java.Lang.UnsupportedOperationException {

		/// <summary>
		/// Hides the inherited class_ref so internal callers get this class's JNI handle from
		/// _members instead of the base exception's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning _members makes inherited Java.Lang.Object operations resolve against this Java
		/// class rather than UnsupportedOperationException.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold members read from _members, keeping the reported JNI class and managed
		/// type in line with JniPeerMembers.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Created once per type and shared by every constructor, the Code getter and the callback.
		/// The class name must match the Java class, or every lookup through it fails.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/apache/commons/lang3/NotImplementedException", typeof (NotImplementedException));
		/// <summary>
		/// Wraps an existing Java reference instead of creating one. It is protected so subclasses
		/// can reach it, and transfer decides who releases the reference.
		/// </summary>
		protected NotImplementedException (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.commons.lang3']/class[@name='NotImplementedException']/constructor[@name='NotImplementedException' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NotImplementedException () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// The id is just the constructor's JNI signature, here no arguments and a void return.
			const string __id = "()V";
			try {
				// Each constructor starts with base(IntPtr.Zero, DoNotTransfer), which leaves no
				// Java object attached. If a handle is already set by this point, the constructor
				// returns without creating a second Java object.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// Passing the runtime type rather than typeof(NotImplementedException) lets a
				// managed subclass be created as that subclass; null means the Java constructor
				// takes no arguments.
				var __ret = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// The new local reference is attached before FinishCreateInstance runs, and with
				// TransferLocalRef the wrapper takes it over.
				SetHandle (__ret.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.commons.lang3']/class[@name='NotImplementedException']/constructor[@name='NotImplementedException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe NotImplementedException (string? message) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/lang/String;)V";
			// The Java string is made before the try block so the finally clause deletes it on
			// every later path, including the early return when a handle already exists.
			var native_message = global::Android.Runtime.JNIEnv.NewString (message);
			try {
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_message);
				var __ret = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__ret.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance receives the same argument array as StartCreateInstance, so
				// the arguments must not change between the two calls.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.commons.lang3']/class[@name='NotImplementedException']/constructor[@name='NotImplementedException' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe NotImplementedException (string? message, string? code) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/lang/String;Ljava/lang/String;)V";
			var native_message = global::Android.Runtime.JNIEnv.NewString (message);
			// Two strings are converted here, and both are deleted in the finally clause to match
			// the two NewString calls.
			var native_code = global::Android.Runtime.JNIEnv.NewString (code);
			try {
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_message);
				// Array slots follow the JNI signature order: message in slot 0, code in slot 1.
				__args [1] = new JniArgumentValue (native_code);
				var __ret = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__ret.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_code);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.commons.lang3']/class[@name='NotImplementedException']/constructor[@name='NotImplementedException' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		public unsafe NotImplementedException (string? message, global::Java.Lang.Throwable? cause) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/lang/String;Ljava/lang/Throwable;)V";
			var native_message = global::Android.Runtime.JNIEnv.NewString (message);
			try {
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_message);
				// A null cause is sent as a zero handle. A non-null one passes its existing
				// handle, which is why no DeleteLocalRef is needed for it.
				__args [1] = new JniArgumentValue (cause == null ? IntPtr.Zero : ((global::Java.Lang.Object) cause).Handle);
				var __ret = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__ret.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
				// KeepAlive holds the cause wrapper until construction has finished, so its handle
				// stays valid through both creation calls.
				global::System.GC.KeepAlive (cause);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.commons.lang3']/class[@name='NotImplementedException']/constructor[@name='NotImplementedException' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable'] and parameter[3][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/Throwable;Ljava/lang/String;)V", "")]
		public unsafe NotImplementedException (string? message, global::Java.Lang.Throwable? cause, string? code) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/lang/String;Ljava/lang/Throwable;Ljava/lang/String;)V";
			var native_message = global::Android.Runtime.JNIEnv.NewString (message);
			var native_code = global::Android.Runtime.JNIEnv.NewString (code);
			try {
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_message);
				__args [1] = new JniArgumentValue (cause == null ? IntPtr.Zero : ((global::Java.Lang.Object) cause).Handle);
				// For (message, cause, code) the slots are 0, 1 and 2 in that order, matching the
				// signature with the Throwable in the middle.
				__args [2] = new JniArgumentValue (native_code);
				var __ret = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__ret.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_code);
				global::System.GC.KeepAlive (cause);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.commons.lang3']/class[@name='NotImplementedException']/constructor[@name='NotImplementedException' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register (".ctor", "(Ljava/lang/Throwable;)V", "")]
		public unsafe NotImplementedException (global::Java.Lang.Throwable? cause) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/lang/Throwable;)V";
			try {
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (cause == null ? IntPtr.Zero : ((global::Java.Lang.Object) cause).Handle);
				var __ret = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__ret.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (cause);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.commons.lang3']/class[@name='NotImplementedException']/constructor[@name='NotImplementedException' and count(parameter)=2 and parameter[1][@type='java.lang.Throwable'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/Throwable;Ljava/lang/String;)V", "")]
		public unsafe NotImplementedException (global::Java.Lang.Throwable? cause, string? code) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/lang/Throwable;Ljava/lang/String;)V";
			var native_code = global::Android.Runtime.JNIEnv.NewString (code);
			try {
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				var __args = stackalloc JniArgumentValue [2];
				// Here the cause comes first, because the signature is (Throwable, String): slot 0
				// holds the cause handle and slot 1 the code string.
				__args [0] = new JniArgumentValue (cause == null ? IntPtr.Zero : ((global::Java.Lang.Object) cause).Handle);
				__args [1] = new JniArgumentValue (native_code);
				var __ret = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__ret.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_code);
				global::System.GC.KeepAlive (cause);
			}
		}

		/// <summary>
		/// Holds the delegate handed to the runtime for the getCode callback; it starts null and is
		/// filled on first request.
		/// </summary>
		static Delegate? cb_getCode;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the Code getter and reached through that name rather
		/// than a direct call, which is why the unused-member warning is suppressed around it.
		/// </summary>
		static Delegate GetGetCodeHandler ()
		{
			// Creates the wrapping delegate only on first use and reuses it afterwards;
			// JNINativeWrapper.CreateDelegate wraps n_GetCode so it can be called from Java.
			if (cb_getCode == null)
				cb_getCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCode);
			return cb_getCode;
		}

		static IntPtr n_GetCode (IntPtr jnienv, IntPtr native__this)
		{
			// Java supplies the environment and its own reference to the object. DoNotTransfer is
			// used because that reference belongs to the caller, and the lookup finds or creates
			// the managed wrapper for it.
			global::Org.Apache.Commons.Lang3.NotImplementedException __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.NotImplementedException> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Reads the managed Code, so an override in a managed subclass decides the value, and
			// returns it to Java as a new Java string.
			return JNIEnv.NewString (__this.Code);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3']/class[@name='NotImplementedException']/method[@name='getCode' and count(parameter)=0]"
		public virtual unsafe string? Code {
			// The third Register argument names GetGetCodeHandler, which links Java calls to
			// getCode with the managed callback above.
			[Register ("getCode", "()Ljava/lang/String;", "GetGetCodeHandler")]
			get {
				const string __id = "getCode.()Ljava/lang/String;";
				try {
					// A virtual call, so an override of getCode on the Java side is used when one
					// exists; null means no arguments.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString converts the returned Java string to a managed string and, through
					// TransferLocalRef, releases the local reference.
					return JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}

/*
 * Wraps the Java class honeywell/log/LogManager so managed code can reach its static
 * getLogManager, its logger getter, its fine and info message methods and its setLogEnabled switch
 * through JNI. Each managed call resolves the Java method through the shared _members cache by a
 * "name.signature" string and passes arguments in a one-slot stackalloc buffer. Each virtual
 * member also has a lazily built delegate, named in its Register attribute, whose n_ target wraps
 * the incoming Java object and calls the managed member, so a managed override answers calls made
 * from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Honeywell.Log {
	[global::Android.Runtime.Register ("honeywell/log/LogManager", DoNotGenerateAcw=true)]
	public class LogManager : global::Java.Lang.Object {
		/// <summary>
		/// Caches the Java class reference and method IDs for every call below, keyed by the
		/// "name.signature" strings they pass.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("honeywell/log/LogManager", typeof (LogManager));

		internal static IntPtr class_ref {
			// Raw JNI handle of the bound Java class, read from the same cache.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Both threshold members report this binding's own Java class and managed type, taken
			// from _members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the JNI
		/// reference or leaves it with the caller.
		/// </summary>
		protected LogManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Built on the first request and reused afterwards; the other cb_ fields follow the same
		/// pattern.
		/// </summary>
		static Delegate? cb_getLogger;
#pragma warning disable 0169
		static Delegate GetGetLoggerHandler ()
		{
			if (cb_getLogger == null)
				cb_getLogger = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLogger);
			return cb_getLogger;
		}

		static IntPtr n_GetLogger (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the JNI caller still owns native__this, and the wrapper must
			// not release it.
			global::Honeywell.Log.LogManager __this = global::Java.Lang.Object.GetObject<global::Honeywell.Log.LogManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the managed property, which may be overridden, and hands it back to Java as a
			// new local handle.
			return JNIEnv.ToLocalJniHandle (__this.Logger);
		}
#pragma warning restore 0169

		public unsafe virtual global::Java.Util.Logging.Logger? Logger {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.log']/class[@name='LogManager']/method[@name='getLogger' and count(parameter)=0]"
			[Register ("getLogger", "()Ljava/util/logging/Logger;", "GetGetLoggerHandler")]
			get {
				try {
		
					// getLogger takes no parameters, so no argument buffer is passed.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getLogger.()Ljava/util/logging/Logger;", this, null);
					// TransferLocalRef lets the wrapper take ownership of the returned local
					// reference, so it is not leaked; a null Java result gives null.
					return global::Java.Lang.Object.GetObject<global::Java.Util.Logging.Logger> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_fine_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetFine_Ljava_lang_String_Handler ()
		{
			if (cb_fine_Ljava_lang_String_ == null)
				cb_fine_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Fine_Ljava_lang_String_);
			return cb_fine_Ljava_lang_String_;
		}

		static void n_Fine_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_msg)
		{
			global::Honeywell.Log.LogManager __this = global::Java.Lang.Object.GetObject<global::Honeywell.Log.LogManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string without taking ownership of the
			// caller's reference.
			string? msg = JNIEnv.GetString (native_msg, JniHandleOwnership.DoNotTransfer)!;

			// Dispatches through the virtual member, so a managed subclass's Fine handles calls
			// that start in Java.
			__this.Fine (msg);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.log']/class[@name='LogManager']/method[@name='fine' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("fine", "(Ljava/lang/String;)V", "GetFine_Ljava_lang_String_Handler")]
		public unsafe virtual void Fine (string? msg)
		{
			// Creates a Java string as a local reference, which must be freed once the call
			// returns.
			IntPtr native_msg = JNIEnv.NewString (msg);
			try {
				// A single slot holds the one String argument of fine(String).
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_msg);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("fine.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Runs in finally so the local reference is freed even if the Java call throws.
				JNIEnv.DeleteLocalRef (native_msg);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.log']/class[@name='LogManager']/method[@name='getLogManager' and count(parameter)=0]"
		[Register ("getLogManager", "()Lhoneywell/log/LogManager;", "")]
		public unsafe static global::Honeywell.Log.LogManager? GetLogManager ()
		{
			try {
				// Static call with no receiver and no arguments, resolved on the bound class
				// itself.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getLogManager.()Lhoneywell/log/LogManager;", null);
				// Takes ownership of the returned local reference and returns the managed wrapper
				// for the Java instance.
				return global::Java.Lang.Object.GetObject<global::Honeywell.Log.LogManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate? cb_info_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetInfo_Ljava_lang_String_Handler ()
		{
			if (cb_info_Ljava_lang_String_ == null)
				cb_info_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Info_Ljava_lang_String_);
			return cb_info_Ljava_lang_String_;
		}

		static void n_Info_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_msg)
		{
			// Same pattern as the fine callback: borrow the Java object, copy the string, then
			// call the virtual managed method.
			global::Honeywell.Log.LogManager __this = global::Java.Lang.Object.GetObject<global::Honeywell.Log.LogManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? msg = JNIEnv.GetString (native_msg, JniHandleOwnership.DoNotTransfer)!;

			__this.Info (msg);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.log']/class[@name='LogManager']/method[@name='info' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("info", "(Ljava/lang/String;)V", "GetInfo_Ljava_lang_String_Handler")]
		public unsafe virtual void Info (string? msg)
		{
			// Local string reference for the call, released in the finally below.
			IntPtr native_msg = JNIEnv.NewString (msg);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_msg);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("info.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_msg);
			}
		}

		static Delegate? cb_setLogEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetLogEnabled_ZHandler ()
		{
			if (cb_setLogEnabled_Z == null)
				cb_setLogEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetLogEnabled_Z);
			return cb_setLogEnabled_Z;
		}

		static void n_SetLogEnabled_Z (IntPtr jnienv, IntPtr native__this, bool isEnabled)
		{
			global::Honeywell.Log.LogManager __this = global::Java.Lang.Object.GetObject<global::Honeywell.Log.LogManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Invokes the managed, possibly overridden, SetLogEnabled with the boolean passed from
			// Java.
			__this.SetLogEnabled (isEnabled);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.log']/class[@name='LogManager']/method[@name='setLogEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setLogEnabled", "(Z)V", "GetSetLogEnabled_ZHandler")]
		public unsafe virtual void SetLogEnabled (bool isEnabled)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool is passed as the JNI boolean that the "(Z)V" signature expects; no
				// reference is created, so nothing needs freeing.
				__args [0] = new JniArgumentValue (isEnabled);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setLogEnabled.(Z)V", this, __args);
			} finally {
			}
		}

	}
}

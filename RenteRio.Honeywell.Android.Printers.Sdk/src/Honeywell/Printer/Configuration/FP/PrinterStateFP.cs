/*
 * Abstract binding for a Java class that holds a log manager, a connection and a query-response
 * footer, and runs commands to return their output text. The three protected properties read and
 * write those Java fields directly through JNI on every access, so the managed side caches no
 * copy. The four GetCmdOutput overloads differ only in optional arguments: a sleep time in
 * milliseconds as a long, a timeout as an int, or both. Each overload forwards to the Java method
 * whose signature matches its arguments. A matching n_ callback lets Java reach managed overrides.
 * PrinterStateFPInvoker supplies a concrete type for wrapping Java instances, since this class is
 * abstract.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Honeywell.Printer.Configuration.FP {

	// Metadata.xml XPath class reference: path="/api/package[@name='honeywell.printer.configuration.fp']/class[@name='PrinterStateFP']"
	[global::Android.Runtime.Register ("honeywell/printer/configuration/fp/PrinterStateFP", DoNotGenerateAcw=true)]
	public abstract class PrinterStateFP : global::Java.Lang.Object {

		/// <summary>
		/// One cached delegate per getCmdOutput signature: String, String+int, String+long, and
		/// String+long+int; each is filled on first request by its handler method.
		/// </summary>
		static Delegate? cb_getCmdOutput_Ljava_lang_String_;
		static Delegate? cb_getCmdOutput_Ljava_lang_String_I;
		static Delegate? cb_getCmdOutput_Ljava_lang_String_J;
		static Delegate? cb_getCmdOutput_Ljava_lang_String_JI;

		// Metadata.xml XPath field reference: path="/api/package[@name='honeywell.printer.configuration.fp']/class[@name='PrinterStateFP']/field[@name='mLog']"
		[Register ("mLog")]
		protected global::Honeywell.Log.LogManager MLog {
			// The field key is the field name plus its JNI type, here "mLog." followed by
			// "Lhoneywell/log/LogManager;", and it must match the Java declaration exactly.
			get {
				const string __id = "mLog.Lhoneywell/log/LogManager;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// GetObject takes over the local reference returned by the field read, so no
				// separate delete is needed on this path.
				return global::Java.Lang.Object.GetObject<global::Honeywell.Log.LogManager> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				const string __id = "mLog.Lhoneywell/log/LogManager;";
				// A temporary local reference is made only to pass value into the field; the
				// finally deletes it once SetValue has stored it, because the Java field keeps its
				// own reference.
				var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='honeywell.printer.configuration.fp']/class[@name='PrinterStateFP']/field[@name='m_Connection']"
		[Register ("m_Connection")]
		protected global::Honeywell.Connection.ConnectionBase MConnection {
			get {
				const string __id = "m_Connection.Lhoneywell/connection/ConnectionBase;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// Each get resolves the current Java field value again, so a connection replaced
				// on the Java side is seen at once.
				return global::Java.Lang.Object.GetObject<global::Honeywell.Connection.ConnectionBase> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				const string __id = "m_Connection.Lhoneywell/connection/ConnectionBase;";
				// Same temporary-reference pattern as MLog: create, store into m_Connection,
				// delete in finally.
				var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='honeywell.printer.configuration.fp']/class[@name='PrinterStateFP']/field[@name='m_QueryResponseFooter']"
		[Register ("m_QueryResponseFooter")]
		protected string? MQueryResponseFooter {
			get {
				const string __id = "m_QueryResponseFooter.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// Copies the Java string into a new managed string and releases the local
				// reference the read produced.
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "m_QueryResponseFooter.Ljava/lang/String;";
				// The managed string is turned into a new Java string only for the duration of the
				// store and is released afterwards.
				var native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Hides the inherited class_ref so this type reports the handle of its own Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051", Justification = "Unused in Release configuration.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; PrinterStateFPInvoker passes through this constructor.
		/// </summary>
		protected PrinterStateFP (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Lookup table for this type; the keys it resolves are formed as name plus JNI signature,
		/// for example "getCmdOutput.(Ljava/lang/String;I)Ljava/lang/String;" for the timeout
		/// overload.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("honeywell/printer/configuration/fp/PrinterStateFP", typeof (PrinterStateFP));

		// Java is not nullable-aware, so the Java binding can't tell us whether `conn` is nullable.
		// Metadata.xml XPath constructor reference: path="/api/package[@name='honeywell.printer.configuration.fp']/class[@name='PrinterStateFP']/constructor[@name='PrinterStateFP' and count(parameter)=1 and parameter[1][@type='honeywell.connection.ConnectionBase']]"
		[Register (".ctor", "(Lhoneywell/connection/ConnectionBase;)V", "")]
		public unsafe PrinterStateFP (global::Honeywell.Connection.ConnectionBase? conn) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lhoneywell/connection/ConnectionBase;)V";
			// A nonzero handle means a Java peer already exists, so creating another here would
			// make a duplicate Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((conn == null) ? IntPtr.Zero : ((global::Java.Lang.Object) conn).Handle);
				// Creation uses the runtime type, so a managed subclass gets its own Java peer and
				// not a bare PrinterStateFP.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps conn alive until its handle has been passed to the Java constructor.
				global::System.GC.KeepAlive (conn);
			}
		}

		/// <summary>
		/// Referenced by name from the Register attribute on GetCmdOutput(string), which is how the
		/// runtime finds it.
		/// </summary>
		static Delegate GetGetCmdOutput_Ljava_lang_String_Handler ()
		{
			if (cb_getCmdOutput_Ljava_lang_String_ == null)
				cb_getCmdOutput_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetCmdOutput_Ljava_lang_String_);
			return cb_getCmdOutput_Ljava_lang_String_;
		}

		/// <summary>
		/// Java entry point for the one-argument overload: it resolves the peer without owning it,
		/// runs the managed GetCmdOutput (including any override), and returns a new Java string.
		/// </summary>
		static IntPtr n_GetCmdOutput_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cmd)
		{
			global::Honeywell.Printer.Configuration.FP.PrinterStateFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.PrinterStateFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? cmd = global::Android.Runtime.JNIEnv.GetString (native_cmd, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JNIEnv.NewString (__this.GetCmdOutput (cmd));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.fp']/class[@name='PrinterStateFP']/method[@name='getCmdOutput' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getCmdOutput", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetCmdOutput_Ljava_lang_String_Handler")]
		public virtual unsafe string? GetCmdOutput (string? cmd)
		{
			// The Java string for cmd lives only for this call; the finally deletes it even if the
			// Java method throws.
			IntPtr native_cmd = global::Android.Runtime.JNIEnv.NewString (cmd);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_cmd);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getCmdOutput.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
				// The returned Java string is copied into managed memory and its local reference
				// released by TransferLocalRef.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_cmd);
			}
		}

		static Delegate GetGetCmdOutput_Ljava_lang_String_IHandler ()
		{
			if (cb_getCmdOutput_Ljava_lang_String_I == null)
				cb_getCmdOutput_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_GetCmdOutput_Ljava_lang_String_I);
			return cb_getCmdOutput_Ljava_lang_String_I;
		}

		static IntPtr n_GetCmdOutput_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_cmd, int timeout)
		{
			global::Honeywell.Printer.Configuration.FP.PrinterStateFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.PrinterStateFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? cmd = global::Android.Runtime.JNIEnv.GetString (native_cmd, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JNIEnv.NewString (__this.GetCmdOutput (cmd, timeout));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.fp']/class[@name='PrinterStateFP']/method[@name='getCmdOutput' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("getCmdOutput", "(Ljava/lang/String;I)Ljava/lang/String;", "GetGetCmdOutput_Ljava_lang_String_IHandler")]
		public virtual unsafe string? GetCmdOutput (string? cmd, int timeout)
		{
			IntPtr native_cmd = global::Android.Runtime.JNIEnv.NewString (cmd);
			try {
				// Two slots, in the order the signature lists them: the command string first, then
				// the int timeout.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_cmd);
				__args [1] = new JniArgumentValue (timeout);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getCmdOutput.(Ljava/lang/String;I)Ljava/lang/String;", this, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_cmd);
			}
		}

		static Delegate GetGetCmdOutput_Ljava_lang_String_JHandler ()
		{
			if (cb_getCmdOutput_Ljava_lang_String_J == null)
				cb_getCmdOutput_Ljava_lang_String_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_L) n_GetCmdOutput_Ljava_lang_String_J);
			return cb_getCmdOutput_Ljava_lang_String_J;
		}

		/// <summary>
		/// The long sleep value (J in the signature) is kept separate from the int timeout
		/// overload; a call with an int literal binds to the int overload in C#.
		/// </summary>
		static IntPtr n_GetCmdOutput_Ljava_lang_String_J (IntPtr jnienv, IntPtr native__this, IntPtr native_cmd, long sleepInMilliseconds)
		{
			global::Honeywell.Printer.Configuration.FP.PrinterStateFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.PrinterStateFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? cmd = global::Android.Runtime.JNIEnv.GetString (native_cmd, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JNIEnv.NewString (__this.GetCmdOutput (cmd, sleepInMilliseconds));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.fp']/class[@name='PrinterStateFP']/method[@name='getCmdOutput' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long']]"
		[Register ("getCmdOutput", "(Ljava/lang/String;J)Ljava/lang/String;", "GetGetCmdOutput_Ljava_lang_String_JHandler")]
		public virtual unsafe string? GetCmdOutput (string? cmd, long sleepInMilliseconds)
		{
			IntPtr native_cmd = global::Android.Runtime.JNIEnv.NewString (cmd);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_cmd);
				// The JniArgumentValue is built from a long, which matches the J slot that Java
				// expects.
				__args [1] = new JniArgumentValue (sleepInMilliseconds);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getCmdOutput.(Ljava/lang/String;J)Ljava/lang/String;", this, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_cmd);
			}
		}

		static Delegate GetGetCmdOutput_Ljava_lang_String_JIHandler ()
		{
			if (cb_getCmdOutput_Ljava_lang_String_JI == null)
				cb_getCmdOutput_Ljava_lang_String_JI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJI_L) n_GetCmdOutput_Ljava_lang_String_JI);
			return cb_getCmdOutput_Ljava_lang_String_JI;
		}

		/// <summary>
		/// Carries both extra arguments in signature order, sleep (long) then timeout (int), as
		/// "(Ljava/lang/String;JI)" declares.
		/// </summary>
		static IntPtr n_GetCmdOutput_Ljava_lang_String_JI (IntPtr jnienv, IntPtr native__this, IntPtr native_cmd, long sleepInMilliseconds, int timeout)
		{
			global::Honeywell.Printer.Configuration.FP.PrinterStateFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.PrinterStateFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? cmd = global::Android.Runtime.JNIEnv.GetString (native_cmd, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JNIEnv.NewString (__this.GetCmdOutput (cmd, sleepInMilliseconds, timeout));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.fp']/class[@name='PrinterStateFP']/method[@name='getCmdOutput' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long'] and parameter[3][@type='int']]"
		[Register ("getCmdOutput", "(Ljava/lang/String;JI)Ljava/lang/String;", "GetGetCmdOutput_Ljava_lang_String_JIHandler")]
		public virtual unsafe string? GetCmdOutput (string? cmd, long sleepInMilliseconds, int timeout)
		{
			IntPtr native_cmd = global::Android.Runtime.JNIEnv.NewString (cmd);
			try {
				// Three slots: cmd, sleepInMilliseconds, then timeout; swapping the last two would
				// no longer match the JI order in the method key.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_cmd);
				__args [1] = new JniArgumentValue (sleepInMilliseconds);
				__args [2] = new JniArgumentValue (timeout);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getCmdOutput.(Ljava/lang/String;JI)Ljava/lang/String;", this, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_cmd);
			}
		}
	}

	/// <summary>
	/// A concrete subclass registered under the same Java class name, so a Java PrinterStateFP
	/// reference can be wrapped even though the managed base is abstract.
	/// </summary>
	[global::Android.Runtime.Register ("honeywell/printer/configuration/fp/PrinterStateFP", DoNotGenerateAcw=true)]
	internal class PrinterStateFPInvoker : PrinterStateFP {

		public PrinterStateFPInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051", Justification = "Unused in Release configuration.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Keyed to the invoker's own type, so ThresholdType reports PrinterStateFPInvoker while
		/// method and field calls still resolve against the same Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("honeywell/printer/configuration/fp/PrinterStateFP", typeof (PrinterStateFPInvoker));
	}
}

/*
 * Wraps a Java printer-status object so managed code can create it from a connection and query it.
 * The constructor builds the Java peer first, and every later call goes through it. Calls from C#
 * to StatList and GetPrinterStatFromPath are forwarded through JNI to the Java methods. The static
 * n_ methods run the other way: when Java invokes those methods, they resolve the managed peer and
 * call its possibly overridden members. The delegates for those callbacks are built on first
 * request and cached in static fields.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Honeywell.Printer.Configuration.FP {

	// Metadata.xml XPath class reference: path="/api/package[@name='honeywell.printer.configuration.fp']/class[@name='PrinterStatFP']"
	[global::Android.Runtime.Register ("honeywell/printer/configuration/fp/PrinterStatFP", DoNotGenerateAcw=true)]
	public class PrinterStatFP : global::Honeywell.Printer.Configuration.FP.PrinterStateFP {

		/// <summary>
		/// Each stays null until its Get...Handler method first runs, and is then reused for every
		/// later registration.
		/// </summary>
		static Delegate? cb_getStatList;
		static Delegate? cb_getPrinterStatFromPath_Ljava_lang_String_;

		/// <summary>
		/// Hides the base class_ref so that this type reports its own Java class handle, taken from
		/// _members.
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
		/// Wraps an existing Java object; transfer decides whether this wrapper takes over the
		/// given reference.
		/// </summary>
		protected PrinterStatFP (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Maps this managed type to the Java class name; every field lookup, method lookup and
		/// instance creation in the class resolves its name-plus-signature key through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("honeywell/printer/configuration/fp/PrinterStatFP", typeof (PrinterStatFP));

		// Java is not nullable-aware, so the Java binding can't tell us whether `conn` is nullable.
		// Metadata.xml XPath constructor reference: path="/api/package[@name='honeywell.printer.configuration.fp']/class[@name='PrinterStatFP']/constructor[@name='PrinterStatFP' and count(parameter)=1 and parameter[1][@type='honeywell.connection.ConnectionBase']]"
		[Register (".ctor", "(Lhoneywell/connection/ConnectionBase;)V", "")]
		public unsafe PrinterStatFP (global::Honeywell.Connection.ConnectionBase? conn) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lhoneywell/connection/ConnectionBase;)V";
			// If a handle is already set, a Java peer exists and a second Java object must not be
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null conn is passed to Java as a null reference rather than failing here.
				__args [0] = new JniArgumentValue ((conn == null) ? IntPtr.Zero : ((global::Java.Lang.Object) conn).Handle);
				// The Java object is created for this object's runtime type, then SetHandle takes
				// over the returned local reference before FinishCreateInstance completes the
				// setup; that order means the peer is registered before finishing.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps conn reachable until the JNI call has used its handle, so collection can't
				// release the Java object in between.
				global::System.GC.KeepAlive (conn);
			}
		}

		/// <summary>
		/// Named in the Register attribute of StatList, which is how the runtime finds this
		/// delegate factory.
		/// </summary>
		static Delegate GetGetStatListHandler ()
		{
			if (cb_getStatList == null)
				cb_getStatList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStatList);
			return cb_getStatList;
		}

		/// <summary>
		/// Java reaches managed code here: it finds the existing peer without taking ownership,
		/// reads StatList (including any override), and returns it as a new local Java list handle.
		/// </summary>
		static IntPtr n_GetStatList (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.FP.PrinterStatFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.PrinterStatFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.StatList);
		}

		public virtual unsafe global::System.Collections.Generic.IList<string>? StatList {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.fp']/class[@name='PrinterStatFP']/method[@name='getStatList' and count(parameter)=0]"
			[Register ("getStatList", "()Ljava/util/List;", "GetGetStatListHandler")]
			get {
				const string __id = "getStatList.()Ljava/util/List;";
				try {
					// Virtual dispatch runs on the Java side, so a Java subclass override of
					// getStatList is the one called.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetPrinterStatFromPath_Ljava_lang_String_Handler ()
		{
			if (cb_getPrinterStatFromPath_Ljava_lang_String_ == null)
				cb_getPrinterStatFromPath_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetPrinterStatFromPath_Ljava_lang_String_);
			return cb_getPrinterStatFromPath_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java path to a managed string, calls the managed method, and returns the
		/// result as a new Java string.
		/// </summary>
		static IntPtr n_GetPrinterStatFromPath_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_path)
		{
			global::Honeywell.Printer.Configuration.FP.PrinterStatFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.PrinterStatFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? path = global::Android.Runtime.JNIEnv.GetString (native_path, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JNIEnv.NewString (__this.GetPrinterStatFromPath (path));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.fp']/class[@name='PrinterStatFP']/method[@name='getPrinterStatFromPath' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getPrinterStatFromPath", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetPrinterStatFromPath_Ljava_lang_String_Handler")]
		public virtual unsafe string? GetPrinterStatFromPath (string? path)
		{
			// The local reference made for path is released in finally whether or not the Java
			// call throws.
			IntPtr native_path = global::Android.Runtime.JNIEnv.NewString (path);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_path);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPrinterStatFromPath.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
				// TransferLocalRef lets GetString copy the Java result and release its local
				// reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_path);
			}
		}
	}
}

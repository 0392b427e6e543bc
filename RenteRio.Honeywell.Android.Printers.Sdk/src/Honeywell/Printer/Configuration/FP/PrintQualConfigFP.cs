/*
 * Wraps a Java printer-configuration object so that managed code can read and write five
 * print-quality settings, each passed as a string: contrast, darkness, label rotation, media
 * sensitivity and print speed. Each getter and setter forwards to the Java method with the same
 * JNI name and signature through the shared _members table, turning strings into JNI local
 * references and back. For calls from Java, each Java method names a handler factory that builds a
 * cached delegate once. The resulting n_ callback finds the managed peer and calls the virtual
 * member, so a managed override is what Java sees. A peer either wraps an existing handle or is
 * created through the ConnectionBase constructor, which builds a new Java instance.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Honeywell.Printer.Configuration.FP {
	/// <summary>
	/// Binds this managed type to the Java class name; DoNotGenerateAcw=true means no callable
	/// wrapper is produced, because the Java class already exists.
	/// </summary>
	[Register ("honeywell/printer/configuration/fp/PrintQualConfigFP", DoNotGenerateAcw=true)]
	public class PrintQualConfigFP : global::Honeywell.Printer.Configuration.FP.PrinterConfigFP {
		/// <summary>
		/// One member table for the Java class, holding method lookups keyed by the
		/// "name.signature" strings used below; the managed type passed here is what ThresholdType
		/// reports.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("honeywell/printer/configuration/fp/PrintQualConfigFP", typeof (PrintQualConfigFP));

		/// <summary>
		/// JNI class handle, resolved lazily through _members and shared by every instance.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Overridden so that calls made through this instance resolve against this class's member
		/// table rather than the base class's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, reports the Java class and managed type at this level of
		/// the hierarchy, for the runtime to compare against the instance's actual type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Comes from the same _members table as ThresholdClass, so the two always describe the
		/// same class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this peer takes over the
		/// given reference. The runtime uses it when GetObject needs a managed peer for a Java
		/// object that was not created from C#.
		/// </summary>
		protected PrintQualConfigFP (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='honeywell.printer.configuration.fp']/class[@name='PrintQualConfigFP']"
		[Register (".ctor", "(Lhoneywell/connection/ConnectionBase;)V", "")]
		public unsafe PrintQualConfigFP (global::Honeywell.Connection.ConnectionBase conn) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set during base construction means the Java object exists; creating
			// a second one would orphan the first.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One-slot argument buffer on the stack for the single constructor parameter; a
				// null connection is passed to Java as a null reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((conn == null) ? IntPtr.Zero : ((global::Java.Lang.Object) conn).Handle);
				// Two-phase creation: StartCreateInstance yields the new Java object for the
				// runtime type of this, SetHandle binds it to the peer and takes over the local
				// reference, then FinishCreateInstance runs the constructor with the same
				// signature and arguments. Binding before finishing means a callback into managed
				// code during Java construction finds this peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lhoneywell/connection/ConnectionBase;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lhoneywell/connection/ConnectionBase;)V", this, __args);
			} finally {
				// Only the raw handle of conn was copied into the arguments, so conn must stay
				// reachable until the JNI calls are done, even if they throw.
				global::System.GC.KeepAlive (conn);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getContrast callback; null until
		/// GetGetContrastHandler first runs.
		/// </summary>
		static Delegate cb_getContrast;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the Contrast getter; the runtime calls it when
		/// binding Java getContrast to managed code, and later requests return the same delegate.
		/// </summary>
		static Delegate GetGetContrastHandler ()
		{
			if (cb_getContrast == null)
				cb_getContrast = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetContrast);
			return cb_getContrast;
		}

		/// <summary>
		/// Resolves the managed peer without taking ownership of native__this, which belongs to the
		/// calling Java frame. It then reads the virtual Contrast property and returns a new Java
		/// string; a null value becomes a null reference.
		/// </summary>
		static IntPtr n_GetContrast (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.FP.PrintQualConfigFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.PrintQualConfigFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Contrast);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.fp']/class[@name='PrintQualConfigFP']/method[@name='getContrast' and count(parameter)=0]"
		public virtual unsafe string Contrast {
			[Register ("getContrast", "()Ljava/lang/String;", "GetGetContrastHandler")]
			get {
				try {
					// The "name.signature" key must match the Register attribute above; the call
					// dispatches virtually, so a Java subclass override runs. GetString with
					// TransferLocalRef converts the result and frees its local reference, giving
					// null for a null Java string.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getContrast.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same lazily filled delegate cache as cb_getContrast, here for getDarkness.
		/// </summary>
		static Delegate cb_getDarkness;
#pragma warning disable 0169
		static Delegate GetGetDarknessHandler ()
		{
			if (cb_getDarkness == null)
				cb_getDarkness = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDarkness);
			return cb_getDarkness;
		}

		/// <summary>
		/// Same route as n_GetContrast: the peer is found without ownership and Darkness is
		/// returned as a new Java string.
		/// </summary>
		static IntPtr n_GetDarkness (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.FP.PrintQualConfigFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.PrintQualConfigFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Darkness);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.fp']/class[@name='PrintQualConfigFP']/method[@name='getDarkness' and count(parameter)=0]"
		public virtual unsafe string Darkness {
			[Register ("getDarkness", "()Ljava/lang/String;", "GetGetDarknessHandler")]
			get {
				try {
					// Forwards to Java getDarkness; the returned local reference is consumed by
					// GetString, so the caller holds nothing to free.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDarkness.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getLabelRotation callback, filled on first request.
		/// </summary>
		static Delegate cb_getLabelRotation;
#pragma warning disable 0169
		static Delegate GetGetLabelRotationHandler ()
		{
			if (cb_getLabelRotation == null)
				cb_getLabelRotation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLabelRotation);
			return cb_getLabelRotation;
		}

		/// <summary>
		/// Java calls land here and read LabelRotation through the managed peer, so an override in
		/// a managed subclass supplies the value.
		/// </summary>
		static IntPtr n_GetLabelRotation (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.FP.PrintQualConfigFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.PrintQualConfigFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.LabelRotation);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.fp']/class[@name='PrintQualConfigFP']/method[@name='getLabelRotation' and count(parameter)=0]"
		public virtual unsafe string LabelRotation {
			[Register ("getLabelRotation", "()Ljava/lang/String;", "GetGetLabelRotationHandler")]
			get {
				try {
					// Rotation is handed over as whatever string Java returns; no parsing or range
					// check happens on this side.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getLabelRotation.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getMediaSensitivity callback.
		/// </summary>
		static Delegate cb_getMediaSensitivity;
#pragma warning disable 0169
		static Delegate GetGetMediaSensitivityHandler ()
		{
			if (cb_getMediaSensitivity == null)
				cb_getMediaSensitivity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMediaSensitivity);
			return cb_getMediaSensitivity;
		}

		/// <summary>
		/// Converts the managed MediaSensitivity value into a fresh Java string for the caller.
		/// </summary>
		static IntPtr n_GetMediaSensitivity (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.FP.PrintQualConfigFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.PrintQualConfigFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.MediaSensitivity);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.fp']/class[@name='PrintQualConfigFP']/method[@name='getMediaSensitivity' and count(parameter)=0]"
		public virtual unsafe string MediaSensitivity {
			[Register ("getMediaSensitivity", "()Ljava/lang/String;", "GetGetMediaSensitivityHandler")]
			get {
				try {
					// Forwards to Java getMediaSensitivity, with the same local-reference handling
					// as the other getters.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getMediaSensitivity.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getPrintSpeed callback.
		/// </summary>
		static Delegate cb_getPrintSpeed;
#pragma warning disable 0169
		static Delegate GetGetPrintSpeedHandler ()
		{
			if (cb_getPrintSpeed == null)
				cb_getPrintSpeed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPrintSpeed);
			return cb_getPrintSpeed;
		}

		/// <summary>
		/// Peer lookup uses DoNotTransfer, because the Java caller still owns native__this.
		/// </summary>
		static IntPtr n_GetPrintSpeed (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.FP.PrintQualConfigFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.PrintQualConfigFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.PrintSpeed);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.fp']/class[@name='PrintQualConfigFP']/method[@name='getPrintSpeed' and count(parameter)=0]"
		public virtual unsafe string PrintSpeed {
			[Register ("getPrintSpeed", "()Ljava/lang/String;", "GetGetPrintSpeedHandler")]
			get {
				try {
					// Speed comes back as the raw string from Java, or null if Java returns null.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPrintSpeed.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the setContrast callback; its shape adds the incoming string handle
		/// and returns a JNI boolean.
		/// </summary>
		static Delegate cb_setContrast_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on SetContrast, which binds Java setContrast to this
		/// handler.
		/// </summary>
		static Delegate GetSetContrast_Ljava_lang_String_Handler ()
		{
			if (cb_setContrast_Ljava_lang_String_ == null)
				cb_setContrast_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_SetContrast_Ljava_lang_String_);
			return cb_setContrast_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the Java argument without taking ownership, since the calling frame frees it. It
		/// calls the virtual SetContrast and passes its bool back to Java unchanged.
		/// </summary>
		static bool n_SetContrast_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Honeywell.Printer.Configuration.FP.PrintQualConfigFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.PrintQualConfigFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetContrast (value);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.fp']/class[@name='PrintQualConfigFP']/method[@name='setContrast' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setContrast", "(Ljava/lang/String;)Z", "GetSetContrast_Ljava_lang_String_Handler")]
		public virtual unsafe bool SetContrast (string value)
		{
			// Creates a local reference that this method owns; a null value becomes a null
			// reference. The finally block deletes it even when the call throws, so repeated calls
			// do not fill the local reference table.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				// Returns exactly the boolean that Java setContrast reports; nothing is cached
				// here, so a later Contrast read asks Java again.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("setContrast.(Ljava/lang/String;)Z", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Delegate cache for the setDarkness callback.
		/// </summary>
		static Delegate cb_setDarkness_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDarkness_Ljava_lang_String_Handler ()
		{
			if (cb_setDarkness_Ljava_lang_String_ == null)
				cb_setDarkness_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_SetDarkness_Ljava_lang_String_);
			return cb_setDarkness_Ljava_lang_String_;
		}

		/// <summary>
		/// Same route as n_SetContrast_Ljava_lang_String_, calling SetDarkness on the managed peer.
		/// </summary>
		static bool n_SetDarkness_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Honeywell.Printer.Configuration.FP.PrintQualConfigFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.PrintQualConfigFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetDarkness (value);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.fp']/class[@name='PrintQualConfigFP']/method[@name='setDarkness' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setDarkness", "(Ljava/lang/String;)Z", "GetSetDarkness_Ljava_lang_String_Handler")]
		public virtual unsafe bool SetDarkness (string value)
		{
			// The local reference lives only for this call and is freed in finally.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				// The key must match the signature in the Register attribute, or the method lookup
				// fails.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("setDarkness.(Ljava/lang/String;)Z", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Delegate cache for the setLabelRotation callback.
		/// </summary>
		static Delegate cb_setLabelRotation_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetLabelRotation_Ljava_lang_String_Handler ()
		{
			if (cb_setLabelRotation_Ljava_lang_String_ == null)
				cb_setLabelRotation_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_SetLabelRotation_Ljava_lang_String_);
			return cb_setLabelRotation_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string and calls the virtual SetLabelRotation, so managed overrides
		/// handle calls that start in Java.
		/// </summary>
		static bool n_SetLabelRotation_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Honeywell.Printer.Configuration.FP.PrintQualConfigFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.PrintQualConfigFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetLabelRotation (value);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.fp']/class[@name='PrintQualConfigFP']/method[@name='setLabelRotation' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setLabelRotation", "(Ljava/lang/String;)Z", "GetSetLabelRotation_Ljava_lang_String_Handler")]
		public virtual unsafe bool SetLabelRotation (string value)
		{
			// The value goes to Java as given; this code does not check rotation strings.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("setLabelRotation.(Ljava/lang/String;)Z", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Delegate cache for the setMediaSensitivity callback.
		/// </summary>
		static Delegate cb_setMediaSensitivity_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetMediaSensitivity_Ljava_lang_String_Handler ()
		{
			if (cb_setMediaSensitivity_Ljava_lang_String_ == null)
				cb_setMediaSensitivity_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_SetMediaSensitivity_Ljava_lang_String_);
			return cb_setMediaSensitivity_Ljava_lang_String_;
		}

		/// <summary>
		/// Returns SetMediaSensitivity's result to Java without changing it.
		/// </summary>
		static bool n_SetMediaSensitivity_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Honeywell.Printer.Configuration.FP.PrintQualConfigFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.PrintQualConfigFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetMediaSensitivity (value);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.fp']/class[@name='PrintQualConfigFP']/method[@name='setMediaSensitivity' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setMediaSensitivity", "(Ljava/lang/String;)Z", "GetSetMediaSensitivity_Ljava_lang_String_Handler")]
		public virtual unsafe bool SetMediaSensitivity (string value)
		{
			// The local reference is owned here and freed in finally, whatever Java returns or
			// throws.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("setMediaSensitivity.(Ljava/lang/String;)Z", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Delegate cache for the setPrintSpeed callback.
		/// </summary>
		static Delegate cb_setPrintSpeed_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetPrintSpeed_Ljava_lang_String_Handler ()
		{
			if (cb_setPrintSpeed_Ljava_lang_String_ == null)
				cb_setPrintSpeed_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_SetPrintSpeed_Ljava_lang_String_);
			return cb_setPrintSpeed_Ljava_lang_String_;
		}

		/// <summary>
		/// Last of the ten callbacks; like the others, it forwards to the virtual member on the
		/// resolved peer.
		/// </summary>
		static bool n_SetPrintSpeed_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Honeywell.Printer.Configuration.FP.PrintQualConfigFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.PrintQualConfigFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetPrintSpeed (value);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.fp']/class[@name='PrintQualConfigFP']/method[@name='setPrintSpeed' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setPrintSpeed", "(Ljava/lang/String;)Z", "GetSetPrintSpeed_Ljava_lang_String_Handler")]
		public virtual unsafe bool SetPrintSpeed (string value)
		{
			// The same single-argument pattern as the other setters: a stack buffer holds the
			// string handle for one boolean-returning call, and the local reference is deleted
			// afterwards.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("setPrintSpeed.(Ljava/lang/String;)Z", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

	}
}

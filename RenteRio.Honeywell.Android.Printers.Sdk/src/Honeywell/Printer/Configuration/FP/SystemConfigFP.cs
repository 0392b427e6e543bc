/*
 * Wraps a Java system-configuration object so managed code can read and write its settings through
 * JNI, with one string-valued getter and one boolean-returning setter for each of twelve settings.
 * The public constructor asks Java to build a peer object from a connection and stores the handle
 * it gets back; the protected one adopts a handle that already exists. Each getter and Set method
 * finds its Java method by name and signature in the shared _members table and invokes it on that
 * peer. The static n_ methods and their cached delegates handle the opposite direction, letting
 * Java call managed overrides, and they convert strings across the boundary each way.
 */
using System;
using Android.Runtime;

namespace Honeywell.Printer.Configuration.FP
{
    /// <summary>
    /// Register binds this managed type to the named Java class. DoNotGenerateAcw=true means no
    /// Java wrapper class is emitted for this type, because the Java class already exists in the
    /// bound library.
    /// </summary>
    [global::Android.Runtime.Register("honeywell/printer/configuration/fp/SystemConfigFP", DoNotGenerateAcw=true)]
    public class SystemConfigFP : global::Honeywell.Printer.Configuration.FP.PrinterConfigFP
    {
        /// <summary>
        /// Per-type table that maps the Java class name to this managed type. Every constructor,
        /// getter and setter here resolves its Java method through it, so the class string must
        /// match the Java class exactly or those lookups fail at run time.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("honeywell/printer/configuration/fp/SystemConfigFP", typeof (SystemConfigFP));

        /// <summary>
        /// Hides the base class_ref with this class's own JNI class handle, so code that reaches it
        /// through this type gets the subclass's Java class rather than the parent's.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // Overriding JniPeerMembers makes calls issued from inherited base-class code resolve
            // against this class's member table.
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
        /// Used when the runtime wraps a Java object that already exists instead of creating one.
        /// The transfer value tells the base class how to treat the incoming reference: whether to
        /// take it over or leave it with the caller.
        /// </summary>
        protected SystemConfigFP (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Creates a new Java object through its constructor that takes a ConnectionBase, then
        /// binds this managed instance to that object.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "(Lhoneywell/connection/ConnectionBase;)V", "")]
        public unsafe SystemConfigFP (global::Honeywell.Connection.ConnectionBase conn) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle here means a peer was attached before this body ran, as when Java
            // itself constructed the object and the runtime activated this wrapper. Returning
            // early avoids creating a second Java instance.
            if (Handle != IntPtr.Zero)
                return;

            try {
                const string __id = "(Lhoneywell/connection/ConnectionBase;)V";
                // The one-slot argument block sits on the stack to match the constructor's single
                // parameter, and it is valid only while this method runs.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                // A null connection reaches Java as a null reference. Otherwise the connection's
                // existing handle is passed as is, without creating a new reference.
                __args [0] = new global::Java.Interop.JniArgumentValue ((conn == null) ? IntPtr.Zero : ((global::Java.Lang.Object) conn).Handle);
                // Passing the runtime type, not just SystemConfigFP, lets a managed subclass be
                // constructed through its own Java counterpart. The result is a local reference to
                // the new Java object.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                // TransferLocalRef hands that local reference to this wrapper, which keeps its own
                // reference and releases the local one, so __r must not be deleted afterwards.
                SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                // Runs only after SetHandle, so this wrapper is already bound to its Java object
                // when construction finishes.
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
            // Above, conn is used only through its raw handle, which the garbage collector does
            // not track. Keeping conn alive until this point stops its Java object from being
            // released in the middle of the constructor call.
            GC.KeepAlive (conn);
        }
        }

        /// <summary>
        /// Cached callback delegate for getCommandLanguage. It starts null and is filled on the
        /// first handler request, and later requests receive the stored instance.
        /// </summary>
        static Delegate cb_getCommandLanguage;
#pragma warning disable 0169
        /// <summary>
        /// The runtime finds this method through the name given in the Register attribute on
        /// CommandLanguage. When a managed subclass overrides that property, the runtime calls it
        /// to obtain the native entry point Java should call.
        /// </summary>
        static Delegate GetGetCommandLanguageHandler ()
        {
            if (cb_getCommandLanguage == null)
                cb_getCommandLanguage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCommandLanguage);
            return cb_getCommandLanguage;
        }

        /// <summary>
        /// Entry point that Java calls. jnienv is the JNI environment and native__this the Java
        /// object; the method finds the matching managed wrapper, reads the property (which
        /// dispatches to any managed override) and returns the value as a new Java string.
        /// </summary>
        static IntPtr n_GetCommandLanguage (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because native__this belongs to the calling JNI frame, and the
            // wrapper must neither take it over nor free it.
            global::Honeywell.Printer.Configuration.FP.SystemConfigFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.SystemConfigFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewString creates a local reference that Java receives as the return value, which is
            // why it is not deleted here.
            return JNIEnv.NewString (__this.CommandLanguage);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the command-language setting from the Java object. Each read goes back to Java,
        /// and nothing is cached on the managed side.
        /// </summary>
        public virtual unsafe string CommandLanguage {
            // Ties this getter to the Java method getCommandLanguage, whose signature
            // ()Ljava/lang/String; means no arguments and a String result. The handler is named as
            // a string, so a mismatch in either name compiles and fails only at run time.
            [global::Android.Runtime.Register ("getCommandLanguage", "()Ljava/lang/String;", "GetGetCommandLanguageHandler")]
            get {
                // The id is the method name followed by its JNI signature. _members uses it as the
                // key for looking up and caching the Java method ID.
                const string __id = "getCommandLanguage.()Ljava/lang/String;";
                try {
                    // The argument pointer is null because the Java getter takes no parameters.
                    // The call is virtual, so an override in a Java subclass of the peer is the
                    // one that runs.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // GetString copies the Java string into a managed string and, because of
                    // TransferLocalRef, releases the local reference the call returned. A null
                    // Java string yields null.
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for getDisplayBrightness. It stays null until the handler below is first
        /// asked for it.
        /// </summary>
        static Delegate cb_getDisplayBrightness;
#pragma warning disable 0169
        /// <summary>
        /// Looked up by name from the Register attribute on DisplayBrightness. It builds the
        /// wrapped delegate once and returns the stored one on later calls.
        /// </summary>
        static Delegate GetGetDisplayBrightnessHandler ()
        {
            if (cb_getDisplayBrightness == null)
                cb_getDisplayBrightness = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDisplayBrightness);
            return cb_getDisplayBrightness;
        }

        /// <summary>
        /// Java-to-managed path for getDisplayBrightness. It resolves the wrapper without taking
        /// ownership of native__this, reads DisplayBrightness and returns the value as a new local
        /// string reference.
        /// </summary>
        static IntPtr n_GetDisplayBrightness (IntPtr jnienv, IntPtr native__this)
        {
            global::Honeywell.Printer.Configuration.FP.SystemConfigFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.SystemConfigFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.DisplayBrightness);
        }
#pragma warning restore 0169

        /// <summary>
        /// Brightness crosses the boundary as a string in both directions, and this wrapper does no
        /// numeric conversion or range check on it.
        /// </summary>
        public virtual unsafe string DisplayBrightness {
            [global::Android.Runtime.Register ("getDisplayBrightness", "()Ljava/lang/String;", "GetGetDisplayBrightnessHandler")]
            get {
                const string __id = "getDisplayBrightness.()Ljava/lang/String;";
                try {
                    // Uses the same lookup and invoke as the other getters, keyed by the id above.
                    // GetString on the next line consumes the returned local reference.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for getDisplayLanguage, filled lazily by the handler method below.
        /// </summary>
        static Delegate cb_getDisplayLanguage;
#pragma warning disable 0169
        static Delegate GetGetDisplayLanguageHandler ()
        {
            if (cb_getDisplayLanguage == null)
                cb_getDisplayLanguage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDisplayLanguage);
            return cb_getDisplayLanguage;
        }

        /// <summary>
        /// Called from Java for getDisplayLanguage. It forwards to the DisplayLanguage property, so
        /// Java receives the value of any managed override.
        /// </summary>
        static IntPtr n_GetDisplayLanguage (IntPtr jnienv, IntPtr native__this)
        {
            global::Honeywell.Printer.Configuration.FP.SystemConfigFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.SystemConfigFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.DisplayLanguage);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the display-language setting. This is a separate value from CommandLanguage, and
        /// each has its own Java getter and setter.
        /// </summary>
        public virtual unsafe string DisplayLanguage {
            [global::Android.Runtime.Register ("getDisplayLanguage", "()Ljava/lang/String;", "GetGetDisplayLanguageHandler")]
            get {
                const string __id = "getDisplayLanguage.()Ljava/lang/String;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // Converts the returned Java string and releases its local reference in one
                    // step.
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for the getMediaLowDiameter callback.
        /// </summary>
        static Delegate cb_getMediaLowDiameter;
#pragma warning disable 0169
        static Delegate GetGetMediaLowDiameterHandler ()
        {
            if (cb_getMediaLowDiameter == null)
                cb_getMediaLowDiameter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMediaLowDiameter);
            return cb_getMediaLowDiameter;
        }

        /// <summary>
        /// Java callback for getMediaLowDiameter, routed to the managed MediaLowDiameter property.
        /// </summary>
        static IntPtr n_GetMediaLowDiameter (IntPtr jnienv, IntPtr native__this)
        {
            global::Honeywell.Printer.Configuration.FP.SystemConfigFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.SystemConfigFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.MediaLowDiameter);
        }
#pragma warning restore 0169

        /// <summary>
        /// The media threshold is carried as a string, and no unit or range check happens on the
        /// managed side.
        /// </summary>
        public virtual unsafe string MediaLowDiameter {
            [global::Android.Runtime.Register ("getMediaLowDiameter", "()Ljava/lang/String;", "GetGetMediaLowDiameterHandler")]
            get {
                const string __id = "getMediaLowDiameter.()Ljava/lang/String;";
                try {
                    // Invoked with no arguments, against the Java method ID cached under the id
                    // above.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for the getRibbonLowDiameter callback, built on first use.
        /// </summary>
        static Delegate cb_getRibbonLowDiameter;
#pragma warning disable 0169
        static Delegate GetGetRibbonLowDiameterHandler ()
        {
            if (cb_getRibbonLowDiameter == null)
                cb_getRibbonLowDiameter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRibbonLowDiameter);
            return cb_getRibbonLowDiameter;
        }

        /// <summary>
        /// Java callback for getRibbonLowDiameter. Its result string becomes a local reference
        /// owned by the Java caller.
        /// </summary>
        static IntPtr n_GetRibbonLowDiameter (IntPtr jnienv, IntPtr native__this)
        {
            global::Honeywell.Printer.Configuration.FP.SystemConfigFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.SystemConfigFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.RibbonLowDiameter);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the ribbon threshold as a string. It is independent of MediaLowDiameter, although
        /// the two share the same call pattern.
        /// </summary>
        public virtual unsafe string RibbonLowDiameter {
            [global::Android.Runtime.Register ("getRibbonLowDiameter", "()Ljava/lang/String;", "GetGetRibbonLowDiameterHandler")]
            get {
                const string __id = "getRibbonLowDiameter.()Ljava/lang/String;";
                try {
                    // A virtual call, so a Java subclass of the peer can supply its own value.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for the getSystemContact callback.
        /// </summary>
        static Delegate cb_getSystemContact;
#pragma warning disable 0169
        static Delegate GetGetSystemContactHandler ()
        {
            if (cb_getSystemContact == null)
                cb_getSystemContact = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSystemContact);
            return cb_getSystemContact;
        }

        /// <summary>
        /// Java callback for getSystemContact, forwarding to SystemContact.
        /// </summary>
        static IntPtr n_GetSystemContact (IntPtr jnienv, IntPtr native__this)
        {
            global::Honeywell.Printer.Configuration.FP.SystemConfigFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.SystemConfigFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.SystemContact);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the contact string stored in the Java configuration object, returning null when
        /// Java returns null.
        /// </summary>
        public virtual unsafe string SystemContact {
            [global::Android.Runtime.Register ("getSystemContact", "()Ljava/lang/String;", "GetGetSystemContactHandler")]
            get {
                const string __id = "getSystemContact.()Ljava/lang/String;";
                try {
                    // No arguments are passed; the id selects the Java method getSystemContact
                    // with no parameters.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for the getSystemDate callback.
        /// </summary>
        static Delegate cb_getSystemDate;
#pragma warning disable 0169
        static Delegate GetGetSystemDateHandler ()
        {
            if (cb_getSystemDate == null)
                cb_getSystemDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSystemDate);
            return cb_getSystemDate;
        }

        /// <summary>
        /// Java callback for getSystemDate, forwarding to SystemDate.
        /// </summary>
        static IntPtr n_GetSystemDate (IntPtr jnienv, IntPtr native__this)
        {
            global::Honeywell.Printer.Configuration.FP.SystemConfigFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.SystemConfigFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.SystemDate);
        }
#pragma warning restore 0169

        /// <summary>
        /// Returns the date as the string Java produces. Nothing here parses it or relates it to
        /// SystemDateFormat.
        /// </summary>
        public virtual unsafe string SystemDate {
            [global::Android.Runtime.Register ("getSystemDate", "()Ljava/lang/String;", "GetGetSystemDateHandler")]
            get {
                const string __id = "getSystemDate.()Ljava/lang/String;";
                try {
                    // Each read queries Java again, so two reads can return different values if
                    // the Java side changes in between.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for the getSystemDateFormat callback.
        /// </summary>
        static Delegate cb_getSystemDateFormat;
#pragma warning disable 0169
        static Delegate GetGetSystemDateFormatHandler ()
        {
            if (cb_getSystemDateFormat == null)
                cb_getSystemDateFormat = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSystemDateFormat);
            return cb_getSystemDateFormat;
        }

        /// <summary>
        /// Java callback for getSystemDateFormat, forwarding to SystemDateFormat.
        /// </summary>
        static IntPtr n_GetSystemDateFormat (IntPtr jnienv, IntPtr native__this)
        {
            global::Honeywell.Printer.Configuration.FP.SystemConfigFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.SystemConfigFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.SystemDateFormat);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the date-format setting as a plain string. It is a setting of its own and is not
        /// applied to SystemDate by this wrapper.
        /// </summary>
        public virtual unsafe string SystemDateFormat {
            [global::Android.Runtime.Register ("getSystemDateFormat", "()Ljava/lang/String;", "GetGetSystemDateFormatHandler")]
            get {
                const string __id = "getSystemDateFormat.()Ljava/lang/String;";
                try {
                    // A virtual invoke keyed by the getSystemDateFormat id above.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for the getSystemLocation callback.
        /// </summary>
        static Delegate cb_getSystemLocation;
#pragma warning disable 0169
        static Delegate GetGetSystemLocationHandler ()
        {
            if (cb_getSystemLocation == null)
                cb_getSystemLocation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSystemLocation);
            return cb_getSystemLocation;
        }

        /// <summary>
        /// Java callback for getSystemLocation, forwarding to SystemLocation.
        /// </summary>
        static IntPtr n_GetSystemLocation (IntPtr jnienv, IntPtr native__this)
        {
            global::Honeywell.Printer.Configuration.FP.SystemConfigFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.SystemConfigFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.SystemLocation);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the location string from the Java configuration object.
        /// </summary>
        public virtual unsafe string SystemLocation {
            [global::Android.Runtime.Register ("getSystemLocation", "()Ljava/lang/String;", "GetGetSystemLocationHandler")]
            get {
                const string __id = "getSystemLocation.()Ljava/lang/String;";
                try {
                    // The local reference returned here is released by GetString on the next line.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for the getSystemName callback.
        /// </summary>
        static Delegate cb_getSystemName;
#pragma warning disable 0169
        static Delegate GetGetSystemNameHandler ()
        {
            if (cb_getSystemName == null)
                cb_getSystemName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSystemName);
            return cb_getSystemName;
        }

        /// <summary>
        /// Java callback for getSystemName, forwarding to SystemName.
        /// </summary>
        static IntPtr n_GetSystemName (IntPtr jnienv, IntPtr native__this)
        {
            global::Honeywell.Printer.Configuration.FP.SystemConfigFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.SystemConfigFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.SystemName);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the system name string from the Java configuration object.
        /// </summary>
        public virtual unsafe string SystemName {
            [global::Android.Runtime.Register ("getSystemName", "()Ljava/lang/String;", "GetGetSystemNameHandler")]
            get {
                const string __id = "getSystemName.()Ljava/lang/String;";
                try {
                    // No arguments are passed; the id selects getSystemName with no parameters.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for the getSystemTime callback.
        /// </summary>
        static Delegate cb_getSystemTime;
#pragma warning disable 0169
        static Delegate GetGetSystemTimeHandler ()
        {
            if (cb_getSystemTime == null)
                cb_getSystemTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSystemTime);
            return cb_getSystemTime;
        }

        /// <summary>
        /// Java callback for getSystemTime, forwarding to SystemTime.
        /// </summary>
        static IntPtr n_GetSystemTime (IntPtr jnienv, IntPtr native__this)
        {
            global::Honeywell.Printer.Configuration.FP.SystemConfigFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.SystemConfigFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.SystemTime);
        }
#pragma warning restore 0169

        /// <summary>
        /// Returns the time as the string Java produces. Nothing here parses it or relates it to
        /// SystemTimeFormat.
        /// </summary>
        public virtual unsafe string SystemTime {
            [global::Android.Runtime.Register ("getSystemTime", "()Ljava/lang/String;", "GetGetSystemTimeHandler")]
            get {
                const string __id = "getSystemTime.()Ljava/lang/String;";
                try {
                    // Each read goes back to Java; no value is kept in this wrapper.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for the getSystemTimeFormat callback.
        /// </summary>
        static Delegate cb_getSystemTimeFormat;
#pragma warning disable 0169
        static Delegate GetGetSystemTimeFormatHandler ()
        {
            if (cb_getSystemTimeFormat == null)
                cb_getSystemTimeFormat = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSystemTimeFormat);
            return cb_getSystemTimeFormat;
        }

        /// <summary>
        /// Java callback for getSystemTimeFormat, forwarding to SystemTimeFormat.
        /// </summary>
        static IntPtr n_GetSystemTimeFormat (IntPtr jnienv, IntPtr native__this)
        {
            global::Honeywell.Printer.Configuration.FP.SystemConfigFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.SystemConfigFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.SystemTimeFormat);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the time-format setting as a plain string.
        /// </summary>
        public virtual unsafe string SystemTimeFormat {
            [global::Android.Runtime.Register ("getSystemTimeFormat", "()Ljava/lang/String;", "GetGetSystemTimeFormatHandler")]
            get {
                const string __id = "getSystemTimeFormat.()Ljava/lang/String;";
                try {
                    // A virtual invoke keyed by the getSystemTimeFormat id above; its result is
                    // consumed on the next line.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for the setCommandLanguage callback. Unlike the getter caches, this one
        /// holds a delegate of the one-argument, boolean-returning marshal type.
        /// </summary>
        static Delegate cb_setCommandLanguage_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Named by the Register attribute on SetCommandLanguage. The runtime uses it to bind a
        /// managed override of that method to the Java method.
        /// </summary>
        static Delegate GetSetCommandLanguage_Ljava_lang_String_Handler ()
        {
            if (cb_setCommandLanguage_Ljava_lang_String_ == null)
                cb_setCommandLanguage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_SetCommandLanguage_Ljava_lang_String_);
            return cb_setCommandLanguage_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed path for setCommandLanguage. The incoming Java string is copied into a
        /// managed string and passed to the virtual SetCommandLanguage, and that method's result
        /// goes back to Java as its boolean.
        /// </summary>
        static bool n_SetCommandLanguage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Honeywell.Printer.Configuration.FP.SystemConfigFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.SystemConfigFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer is used because native_value belongs to the calling JNI frame;
            // GetString only reads it, and a null Java string becomes null.
            string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.SetCommandLanguage (value);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// The Java signature (Ljava/lang/String;)Z means one String argument and a boolean result,
        /// which is what the managed method returns.
        /// </summary>
        [global::Android.Runtime.Register ("setCommandLanguage", "(Ljava/lang/String;)Z", "GetSetCommandLanguage_Ljava_lang_String_Handler")]
        public virtual unsafe bool SetCommandLanguage (string value)
        {
            // Turns the managed value into a new Java string local reference. A null value becomes
            // a null reference.
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                const string __id = "setCommandLanguage.(Ljava/lang/String;)Z";
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                // Wraps that reference as the single JNI argument for the call.
                __args [0] = new global::Java.Interop.JniArgumentValue (native_value);
                // The Java boolean is returned unchanged. This wrapper gives false no meaning of
                // its own and throws nothing for it.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
                // Deleting the local reference in finally releases it even if the Java call
                // throws. JNI frames allow only a limited number of local references, so skipping
                // this inside a loop of calls could exhaust them.
                JNIEnv.DeleteLocalRef (native_value);
        }
        }

        /// <summary>
        /// Delegate cache for the setDisplayBrightness callback.
        /// </summary>
        static Delegate cb_setDisplayBrightness_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetDisplayBrightness_Ljava_lang_String_Handler ()
        {
            if (cb_setDisplayBrightness_Ljava_lang_String_ == null)
                cb_setDisplayBrightness_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_SetDisplayBrightness_Ljava_lang_String_);
            return cb_setDisplayBrightness_Ljava_lang_String_;
        }

        /// <summary>
        /// Java callback for setDisplayBrightness. It copies the argument string and returns the
        /// managed method's result to Java.
        /// </summary>
        static bool n_SetDisplayBrightness_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Honeywell.Printer.Configuration.FP.SystemConfigFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.SystemConfigFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.SetDisplayBrightness (value);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends a brightness string to Java and returns Java's boolean answer.
        /// </summary>
        [global::Android.Runtime.Register ("setDisplayBrightness", "(Ljava/lang/String;)Z", "GetSetDisplayBrightness_Ljava_lang_String_Handler")]
        public virtual unsafe bool SetDisplayBrightness (string value)
        {
            // A new local reference is created for this call only and freed in the finally block
            // below.
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                const string __id = "setDisplayBrightness.(Ljava/lang/String;)Z";
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_value);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
                // Released on every exit path, including when the Java call throws.
                JNIEnv.DeleteLocalRef (native_value);
        }
        }

        /// <summary>
        /// Delegate cache for the setDisplayLanguage callback.
        /// </summary>
        static Delegate cb_setDisplayLanguage_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetDisplayLanguage_Ljava_lang_String_Handler ()
        {
            if (cb_setDisplayLanguage_Ljava_lang_String_ == null)
                cb_setDisplayLanguage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_SetDisplayLanguage_Ljava_lang_String_);
            return cb_setDisplayLanguage_Ljava_lang_String_;
        }

        /// <summary>
        /// Java callback for setDisplayLanguage, which forwards the converted string to
        /// SetDisplayLanguage.
        /// </summary>
        static bool n_SetDisplayLanguage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Honeywell.Printer.Configuration.FP.SystemConfigFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.SystemConfigFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.SetDisplayLanguage (value);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Sets the display language. This is separate from SetCommandLanguage, and each writes
        /// only its own Java setting.
        /// </summary>
        [global::Android.Runtime.Register ("setDisplayLanguage", "(Ljava/lang/String;)Z", "GetSetDisplayLanguage_Ljava_lang_String_Handler")]
        public virtual unsafe bool SetDisplayLanguage (string value)
        {
            // The managed string is copied into a new Java string before the call.
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                const string __id = "setDisplayLanguage.(Ljava/lang/String;)Z";
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_value);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
                // Frees the argument's local reference whatever the Java call did.
                JNIEnv.DeleteLocalRef (native_value);
        }
        }

        /// <summary>
        /// Delegate cache for the setMediaLowDiameter callback.
        /// </summary>
        static Delegate cb_setMediaLowDiameter_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetMediaLowDiameter_Ljava_lang_String_Handler ()
        {
            if (cb_setMediaLowDiameter_Ljava_lang_String_ == null)
                cb_setMediaLowDiameter_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_SetMediaLowDiameter_Ljava_lang_String_);
            return cb_setMediaLowDiameter_Ljava_lang_String_;
        }

        /// <summary>
        /// Java callback for setMediaLowDiameter, forwarding the copied string to
        /// SetMediaLowDiameter.
        /// </summary>
        static bool n_SetMediaLowDiameter_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Honeywell.Printer.Configuration.FP.SystemConfigFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.SystemConfigFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.SetMediaLowDiameter (value);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes the media threshold to Java as a string, with no managed-side validation. Java's
        /// boolean result is returned as is.
        /// </summary>
        [global::Android.Runtime.Register ("setMediaLowDiameter", "(Ljava/lang/String;)Z", "GetSetMediaLowDiameter_Ljava_lang_String_Handler")]
        public virtual unsafe bool SetMediaLowDiameter (string value)
        {
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                const string __id = "setMediaLowDiameter.(Ljava/lang/String;)Z";
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_value);
                // A virtual boolean invoke with the one-element argument block built above.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
                // Releases the argument string created before the try block.
                JNIEnv.DeleteLocalRef (native_value);
        }
        }

        /// <summary>
        /// Delegate cache for the setRibbonLowDiameter callback.
        /// </summary>
        static Delegate cb_setRibbonLowDiameter_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetRibbonLowDiameter_Ljava_lang_String_Handler ()
        {
            if (cb_setRibbonLowDiameter_Ljava_lang_String_ == null)
                cb_setRibbonLowDiameter_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_SetRibbonLowDiameter_Ljava_lang_String_);
            return cb_setRibbonLowDiameter_Ljava_lang_String_;
        }

        /// <summary>
        /// Java callback for setRibbonLowDiameter, forwarding to SetRibbonLowDiameter.
        /// </summary>
        static bool n_SetRibbonLowDiameter_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Honeywell.Printer.Configuration.FP.SystemConfigFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.SystemConfigFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.SetRibbonLowDiameter (value);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes the ribbon threshold to Java as a string and returns Java's boolean result.
        /// </summary>
        [global::Android.Runtime.Register ("setRibbonLowDiameter", "(Ljava/lang/String;)Z", "GetSetRibbonLowDiameter_Ljava_lang_String_Handler")]
        public virtual unsafe bool SetRibbonLowDiameter (string value)
        {
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                const string __id = "setRibbonLowDiameter.(Ljava/lang/String;)Z";
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_value);
                // A virtual invoke, so a Java subclass override of setRibbonLowDiameter is the one
                // that runs.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
                // Releases the argument's local reference on success and on exception alike.
                JNIEnv.DeleteLocalRef (native_value);
        }
        }

        /// <summary>
        /// Delegate cache for the setSystemContact callback.
        /// </summary>
        static Delegate cb_setSystemContact_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetSystemContact_Ljava_lang_String_Handler ()
        {
            if (cb_setSystemContact_Ljava_lang_String_ == null)
                cb_setSystemContact_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_SetSystemContact_Ljava_lang_String_);
            return cb_setSystemContact_Ljava_lang_String_;
        }

        /// <summary>
        /// Java callback for setSystemContact, forwarding to SetSystemContact.
        /// </summary>
        static bool n_SetSystemContact_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Honeywell.Printer.Configuration.FP.SystemConfigFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.SystemConfigFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.SetSystemContact (value);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Writes the contact string to the Java object; a null value reaches Java as a null
        /// reference.
        /// </summary>
        [global::Android.Runtime.Register ("setSystemContact", "(Ljava/lang/String;)Z", "GetSetSystemContact_Ljava_lang_String_Handler")]
        public virtual unsafe bool SetSystemContact (string value)
        {
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                const string __id = "setSystemContact.(Ljava/lang/String;)Z";
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_value);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
                // Frees the Java string made for the argument.
                JNIEnv.DeleteLocalRef (native_value);
        }
        }

        /// <summary>
        /// Delegate cache for the setSystemDate callback.
        /// </summary>
        static Delegate cb_setSystemDate_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetSystemDate_Ljava_lang_String_Handler ()
        {
            if (cb_setSystemDate_Ljava_lang_String_ == null)
                cb_setSystemDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_SetSystemDate_Ljava_lang_String_);
            return cb_setSystemDate_Ljava_lang_String_;
        }

        /// <summary>
        /// Java callback for setSystemDate, forwarding to SetSystemDate.
        /// </summary>
        static bool n_SetSystemDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Honeywell.Printer.Configuration.FP.SystemConfigFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.SystemConfigFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.SetSystemDate (value);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends the date as a string. This wrapper does no formatting and no check against
        /// SystemDateFormat, so what Java accepts decides the boolean result.
        /// </summary>
        [global::Android.Runtime.Register ("setSystemDate", "(Ljava/lang/String;)Z", "GetSetSystemDate_Ljava_lang_String_Handler")]
        public virtual unsafe bool SetSystemDate (string value)
        {
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                const string __id = "setSystemDate.(Ljava/lang/String;)Z";
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_value);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
                // Releases the argument reference even when the Java call fails.
                JNIEnv.DeleteLocalRef (native_value);
        }
        }

        /// <summary>
        /// Delegate cache for the setSystemDateFormat callback.
        /// </summary>
        static Delegate cb_setSystemDateFormat_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetSystemDateFormat_Ljava_lang_String_Handler ()
        {
            if (cb_setSystemDateFormat_Ljava_lang_String_ == null)
                cb_setSystemDateFormat_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_SetSystemDateFormat_Ljava_lang_String_);
            return cb_setSystemDateFormat_Ljava_lang_String_;
        }

        /// <summary>
        /// Java callback for setSystemDateFormat, forwarding to SetSystemDateFormat.
        /// </summary>
        static bool n_SetSystemDateFormat_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Honeywell.Printer.Configuration.FP.SystemConfigFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.SystemConfigFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.SetSystemDateFormat (value);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Writes the date-format setting as a string and returns Java's boolean result.
        /// </summary>
        [global::Android.Runtime.Register ("setSystemDateFormat", "(Ljava/lang/String;)Z", "GetSetSystemDateFormat_Ljava_lang_String_Handler")]
        public virtual unsafe bool SetSystemDateFormat (string value)
        {
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                const string __id = "setSystemDateFormat.(Ljava/lang/String;)Z";
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_value);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
                // Frees the argument string created at the start of the method.
                JNIEnv.DeleteLocalRef (native_value);
        }
        }

        /// <summary>
        /// Delegate cache for the setSystemLocation callback.
        /// </summary>
        static Delegate cb_setSystemLocation_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetSystemLocation_Ljava_lang_String_Handler ()
        {
            if (cb_setSystemLocation_Ljava_lang_String_ == null)
                cb_setSystemLocation_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_SetSystemLocation_Ljava_lang_String_);
            return cb_setSystemLocation_Ljava_lang_String_;
        }

        /// <summary>
        /// Java callback for setSystemLocation, forwarding to SetSystemLocation.
        /// </summary>
        static bool n_SetSystemLocation_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Honeywell.Printer.Configuration.FP.SystemConfigFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.SystemConfigFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.SetSystemLocation (value);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Writes the location string to the Java object and returns Java's boolean result.
        /// </summary>
        [global::Android.Runtime.Register ("setSystemLocation", "(Ljava/lang/String;)Z", "GetSetSystemLocation_Ljava_lang_String_Handler")]
        public virtual unsafe bool SetSystemLocation (string value)
        {
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                const string __id = "setSystemLocation.(Ljava/lang/String;)Z";
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_value);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
                // Releases the argument's local reference on every exit path.
                JNIEnv.DeleteLocalRef (native_value);
        }
        }

        /// <summary>
        /// Delegate cache for the setSystemName callback.
        /// </summary>
        static Delegate cb_setSystemName_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetSystemName_Ljava_lang_String_Handler ()
        {
            if (cb_setSystemName_Ljava_lang_String_ == null)
                cb_setSystemName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_SetSystemName_Ljava_lang_String_);
            return cb_setSystemName_Ljava_lang_String_;
        }

        /// <summary>
        /// Java callback for setSystemName, forwarding to SetSystemName.
        /// </summary>
        static bool n_SetSystemName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Honeywell.Printer.Configuration.FP.SystemConfigFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.SystemConfigFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.SetSystemName (value);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Writes the system name to the Java object and returns Java's boolean result.
        /// </summary>
        [global::Android.Runtime.Register ("setSystemName", "(Ljava/lang/String;)Z", "GetSetSystemName_Ljava_lang_String_Handler")]
        public virtual unsafe bool SetSystemName (string value)
        {
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                const string __id = "setSystemName.(Ljava/lang/String;)Z";
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_value);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
                // Frees the Java string made for the argument.
                JNIEnv.DeleteLocalRef (native_value);
        }
        }

        /// <summary>
        /// Delegate cache for the setSystemTime callback.
        /// </summary>
        static Delegate cb_setSystemTime_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetSystemTime_Ljava_lang_String_Handler ()
        {
            if (cb_setSystemTime_Ljava_lang_String_ == null)
                cb_setSystemTime_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_SetSystemTime_Ljava_lang_String_);
            return cb_setSystemTime_Ljava_lang_String_;
        }

        /// <summary>
        /// Java callback for setSystemTime, forwarding to SetSystemTime.
        /// </summary>
        static bool n_SetSystemTime_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Honeywell.Printer.Configuration.FP.SystemConfigFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.SystemConfigFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.SetSystemTime (value);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends the time as a string with no managed-side check against SystemTimeFormat.
        /// </summary>
        [global::Android.Runtime.Register ("setSystemTime", "(Ljava/lang/String;)Z", "GetSetSystemTime_Ljava_lang_String_Handler")]
        public virtual unsafe bool SetSystemTime (string value)
        {
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                const string __id = "setSystemTime.(Ljava/lang/String;)Z";
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_value);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
                // Releases the argument reference even when the Java call throws.
                JNIEnv.DeleteLocalRef (native_value);
        }
        }

        /// <summary>
        /// Delegate cache for the setSystemTimeFormat callback.
        /// </summary>
        static Delegate cb_setSystemTimeFormat_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetSystemTimeFormat_Ljava_lang_String_Handler ()
        {
            if (cb_setSystemTimeFormat_Ljava_lang_String_ == null)
                cb_setSystemTimeFormat_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_SetSystemTimeFormat_Ljava_lang_String_);
            return cb_setSystemTimeFormat_Ljava_lang_String_;
        }

        /// <summary>
        /// Java callback for setSystemTimeFormat. It copies the argument and returns the managed
        /// result to Java.
        /// </summary>
        static bool n_SetSystemTimeFormat_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Honeywell.Printer.Configuration.FP.SystemConfigFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.SystemConfigFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.SetSystemTimeFormat (value);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Writes the time-format setting as a string and returns Java's boolean result.
        /// </summary>
        [global::Android.Runtime.Register ("setSystemTimeFormat", "(Ljava/lang/String;)Z", "GetSetSystemTimeFormat_Ljava_lang_String_Handler")]
        public virtual unsafe bool SetSystemTimeFormat (string value)
        {
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                const string __id = "setSystemTimeFormat.(Ljava/lang/String;)Z";
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_value);
                // A virtual boolean invoke keyed by the setSystemTimeFormat id, with the single
                // string argument.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
                // Frees the argument's local reference, which ends the last setter in the same way
                // as all the others.
                JNIEnv.DeleteLocalRef (native_value);
        }
        }
    }
}

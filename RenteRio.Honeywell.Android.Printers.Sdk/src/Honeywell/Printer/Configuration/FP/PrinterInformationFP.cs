/*
 * Exposes a Java printer-information object, a subclass of PrinterStateFP, to C# through JNI as
 * read-only properties. Each property calls a no-argument Java getter by its name-and-signature
 * string through the static _members table and converts the result to an int, a string, a string
 * list or a list of CharacterSet. The nested CharacterSet class wraps a Java object that holds two
 * strings, a value and a description, and it is the element type of ResourcesEncoding. Java can
 * call back in through the n_ entry points, which find the C# peer and read its virtual property,
 * so subclass overrides are seen. Their delegates are cached in the cb_ fields on first request.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System.Collections.Generic;

namespace Honeywell.Printer.Configuration.FP
{
    /// <summary>
    /// Binds this C# class to its Java class by JNI name; no Java callable wrapper is produced,
    /// because the Java class already exists.
    /// </summary>
    [global::Android.Runtime.Register("honeywell/printer/configuration/fp/PrinterInformationFP", DoNotGenerateAcw = true)]
    public class PrinterInformationFP : global::Honeywell.Printer.Configuration.FP.PrinterStateFP
    {
        /// <summary>
        /// Per-class cache of the class reference and method IDs; every getter below looks up its
        /// Java method here by a name-and-signature string.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("honeywell/printer/configuration/fp/PrinterInformationFP", typeof(PrinterInformationFP));

        /// <summary>
        /// `new` hides the parent's class_ref, so code naming this type gets this Java class's
        /// handle.
        /// </summary>
        internal new static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the inherited invoke helpers this class's table, so lookups resolve against this
        /// Java class and not PrinterStateFP.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:MarkMembersAsStatic", Justification = "Required to satisfy interface and type inheritance hierarchy")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// Together with ThresholdType, this reports the exact class and managed type this wrapper
        /// stands for, so the runtime can tell this type from a C# subclass.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:MarkMembersAsStatic", Justification = "Required to satisfy interface and type inheritance hierarchy")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:MarkMembersAsStatic", Justification = "Required to satisfy interface and type inheritance hierarchy")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Nested Java class, named with $ as JNI names inner classes; it pairs a value string with
        /// a description string and comes back in lists from ResourcesEncoding.
        /// </summary>
        [global::Android.Runtime.Register("honeywell/printer/configuration/fp/PrinterInformationFP$CharacterSet", DoNotGenerateAcw = true)]
        public class CharacterSet : global::Java.Lang.Object
        {
            /// <summary>
            /// A separate table from the outer class's _members, because the nested Java class has
            /// its own class reference and method IDs.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("honeywell/printer/configuration/fp/PrinterInformationFP$CharacterSet", typeof(CharacterSet));

            /// <summary>
            /// JNI class handle for the nested class, kept apart from the outer class_ref.
            /// </summary>
            internal new static IntPtr class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Returns the nested class's own table, so Description and Value resolve against the
            /// nested Java class.
            /// </summary>
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:MarkMembersAsStatic", Justification = "Required to satisfy interface and type inheritance hierarchy")]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:MarkMembersAsStatic", Justification = "Required to satisfy interface and type inheritance hierarchy")]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:MarkMembersAsStatic", Justification = "Required to satisfy interface and type inheritance hierarchy")]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// The runtime uses this to wrap a CharacterSet object that already exists on the Java
            /// side, such as each element read from ResourcesEncoding.
            /// </summary>
            protected CharacterSet(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Creates a new Java CharacterSet through its two-String constructor, with value first
            /// and description second, the order of the signature.
            /// </summary>
            [global::Android.Runtime.Register(".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
            public unsafe CharacterSet(string value, string description) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // A handle that is already set means the Java side created the object and is
                // building its C# peer, so no second Java object is made.
                if (Handle != IntPtr.Zero)
                    return;

                // Both strings become local Java references owned by this constructor; the finally
                // block frees them.
                IntPtr native_value = JNIEnv.NewString(value);
                IntPtr native_description = JNIEnv.NewString(description);
                try
                {
                    // The argument array lives on the stack and has to stay valid through both
                    // creation steps below, so it is passed to each.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                    __args[0] = new JniArgumentValue(native_value);
                    __args[1] = new JniArgumentValue(native_description);
                    // StartCreateInstance makes the object for the runtime type of this, SetHandle
                    // binds it to this wrapper, and FinishCreateInstance completes construction.
                    // SetHandle has to come between the two so the object has its C# peer when
                    // creation ends.
                    var __r = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;Ljava/lang/String;)V", ((object)this).GetType(), __args);
                    SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
                }
                finally
                {
                    // Deletes both string references after construction, including when a step
                    // throws.
                    JNIEnv.DeleteLocalRef(native_value);
                    JNIEnv.DeleteLocalRef(native_description);
                }
            }

            /// <summary>
            /// Cached delegate for Java calls to getDescription, created on first request.
            /// </summary>
            static Delegate cb_getDescription;
#pragma warning disable 0169
            /// <summary>
            /// The Register attribute on Description's getter names this method; the runtime uses
            /// it when a C# subclass overrides Description.
            /// </summary>
            static Delegate GetGetDescriptionHandler()
            {
                if (cb_getDescription == null)
                    cb_getDescription = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetDescription);
                return cb_getDescription;
            }

            /// <summary>
            /// Finds the C# peer without taking over the reference, reads the virtual Description
            /// and returns it as a new local Java string.
            /// </summary>
            static IntPtr n_GetDescription(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.PrinterInformationFP.CharacterSet>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.NewString(__this.Description);
            }
#pragma warning restore 0169

            /// <summary>
            /// Reads the description string from the Java object on each access; nothing is cached
            /// on the C# side.
            /// </summary>
            public virtual unsafe string Description
            {
                [Register("getDescription", "()Ljava/lang/String;", "GetGetDescriptionHandler")]

                get
                {
                    // ()Ljava/lang/String; means no arguments and a String result.
                    const string __id = "getDescription.()Ljava/lang/String;";
                    try
                    {
                        // Virtual dispatch when this is exactly CharacterSet, or a direct call to
                        // this class's Java method for a C# subclass, so an override that calls
                        // base does not recurse.
                        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                        // Takes over the returned local reference while reading it into a C#
                        // string.
                        return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    }
                    finally
                    {
                    }
                }
            }

            /// <summary>
            /// Cached delegate for Java calls to getValue, paired with GetGetValueHandler below.
            /// </summary>
            static Delegate cb_getValue;
#pragma warning disable 0169
            static Delegate GetGetValueHandler()
            {
                if (cb_getValue == null)
                    cb_getValue = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetValue);
                return cb_getValue;
            }

            /// <summary>
            /// Same path as n_GetDescription, but reads the virtual Value property.
            /// </summary>
            static IntPtr n_GetValue(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.PrinterInformationFP.CharacterSet>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.NewString(__this.Value);
            }
#pragma warning restore 0169

            /// <summary>
            /// Reads the value string from the Java object on each access, through getValue.
            /// </summary>
            public virtual unsafe string Value
            {
                [Register("getValue", "()Ljava/lang/String;", "GetGetValueHandler")]

                get
                {
                    // The key combines the method name with ()Ljava/lang/String;, a no-argument
                    // method that returns a String.
                    const string __id = "getValue.()Ljava/lang/String;";
                    try
                    {
                        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                        return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    }
                    finally
                    {
                    }
                }
            }
        }

        /// <summary>
        /// The runtime uses this to wrap an existing Java object; transfer says whether this
        /// wrapper takes over the reference.
        /// </summary>
        protected PrinterInformationFP(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object through its constructor that takes a connection, starting from
        /// an empty handle that the body fills in.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "(Lhoneywell/connection/ConnectionBase;)V", "")]
        public unsafe PrinterInformationFP(global::Honeywell.Connection.ConnectionBase conn) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means the Java side created this object and is now
            // activating its C# peer, so creation is skipped.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // Passes the connection's handle, or a null reference when conn is null, as the
                // only constructor argument.
                __args[0] = new JniArgumentValue((conn == null) ? IntPtr.Zero : ((global::Java.Lang.Object)conn).Handle);
                // The Java object is made for the runtime type of this and bound with SetHandle
                // before FinishCreateInstance completes construction with the same arguments.
                var __r = _members.InstanceMethods.StartCreateInstance("(Lhoneywell/connection/ConnectionBase;)V", ((object)this).GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Lhoneywell/connection/ConnectionBase;)V", this, __args);
            }
            finally
            {
                // Keeps conn alive until the JNI calls are finished, so its handle stays valid
                // during them.
                global::System.GC.KeepAlive(conn);
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to getPaperLowSensorStatus, created on first request.
        /// </summary>
        static Delegate cb_getPaperLowSensorStatus;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on the getter below names this method; the runtime asks it for
        /// the entry point when a C# subclass overrides the property.
        /// </summary>
        static Delegate GetGetPaperLowSensorStatusHandler()
        {
            if (cb_getPaperLowSensorStatus == null)
                cb_getPaperLowSensorStatus = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetPaperLowSensorStatus);
            return cb_getPaperLowSensorStatus;
        }

        /// <summary>
        /// Entry point from Java: it finds the C# peer and returns the virtual property's int
        /// directly, because a primitive needs no JNI reference.
        /// </summary>
        static int n_GetPaperLowSensorStatus(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.PrinterInformationFP>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reading the virtual property means a C# override, not the Java getter, answers Java
            // callers.
            return __this.PaperLowSensorStatus;
        }
#pragma warning restore 0169

        /// <summary>
        /// Status as the Java getter reports it, a raw int; the Java side sets the meaning of each
        /// value.
        /// </summary>
        public virtual unsafe int PaperLowSensorStatus
        {
            [Register("getPaperLowSensorStatus", "()I", "GetGetPaperLowSensorStatusHandler")]

            get
            {
                const string __id = "getPaperLowSensorStatus.()I";
                try
                {
                    // InvokeVirtualInt32Method returns a plain int, so there is no reference to
                    // take over or free afterwards.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to getPrintJobErrorCode.
        /// </summary>
        static Delegate cb_getPrintJobErrorCode;
#pragma warning disable 0169
        static Delegate GetGetPrintJobErrorCodeHandler()
        {
            if (cb_getPrintJobErrorCode == null)
                cb_getPrintJobErrorCode = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetPrintJobErrorCode);
            return cb_getPrintJobErrorCode;
        }

        /// <summary>
        /// Returns the virtual PrintJobErrorCode to Java as a plain int, with no conversion.
        /// </summary>
        static int n_GetPrintJobErrorCode(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.PrinterInformationFP>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.PrintJobErrorCode;
        }
#pragma warning restore 0169

        /// <summary>
        /// Error code read from the Java getter on each access; the code values are defined on the
        /// Java side.
        /// </summary>
        public virtual unsafe int PrintJobErrorCode
        {
            [Register("getPrintJobErrorCode", "()I", "GetGetPrintJobErrorCodeHandler")]

            get
            {
                const string __id = "getPrintJobErrorCode.()I";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to getPrinterModelNumber.
        /// </summary>
        static Delegate cb_getPrinterModelNumber;
#pragma warning disable 0169
        static Delegate GetGetPrinterModelNumberHandler()
        {
            if (cb_getPrinterModelNumber == null)
                cb_getPrinterModelNumber = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetPrinterModelNumber);
            return cb_getPrinterModelNumber;
        }

        /// <summary>
        /// Reads the virtual PrinterModelNumber and returns it to Java as a new local string
        /// reference.
        /// </summary>
        static IntPtr n_GetPrinterModelNumber(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.PrinterInformationFP>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.PrinterModelNumber);
        }
#pragma warning restore 0169

        /// <summary>
        /// The model number is read as a string, not a number, because the Java getter returns
        /// java.lang.String.
        /// </summary>
        public virtual unsafe string PrinterModelNumber
        {
            [Register("getPrinterModelNumber", "()Ljava/lang/String;", "GetGetPrinterModelNumberHandler")]

            get
            {
                // ()Ljava/lang/String; means no arguments and a String result.
                const string __id = "getPrinterModelNumber.()Ljava/lang/String;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to getPrinterSerialNumber.
        /// </summary>
        static Delegate cb_getPrinterSerialNumber;
#pragma warning disable 0169
        static Delegate GetGetPrinterSerialNumberHandler()
        {
            if (cb_getPrinterSerialNumber == null)
                cb_getPrinterSerialNumber = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetPrinterSerialNumber);
            return cb_getPrinterSerialNumber;
        }

        /// <summary>
        /// Same path as n_GetPrinterModelNumber, but for the serial number.
        /// </summary>
        static IntPtr n_GetPrinterSerialNumber(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.PrinterInformationFP>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.PrinterSerialNumber);
        }
#pragma warning restore 0169

        /// <summary>
        /// Serial number string from the Java getter, read again on each access.
        /// </summary>
        public virtual unsafe string PrinterSerialNumber
        {
            [Register("getPrinterSerialNumber", "()Ljava/lang/String;", "GetGetPrinterSerialNumberHandler")]

            get
            {
                const string __id = "getPrinterSerialNumber.()Ljava/lang/String;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to getResourcesEncoding.
        /// </summary>
        static Delegate cb_getResourcesEncoding;
#pragma warning disable 0169
        static Delegate GetGetResourcesEncodingHandler()
        {
            if (cb_getResourcesEncoding == null)
                cb_getResourcesEncoding = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetResourcesEncoding);
            return cb_getResourcesEncoding;
        }

        /// <summary>
        /// Finds the C# peer and reads its list of CharacterSet objects.
        /// </summary>
        static IntPtr n_GetResourcesEncoding(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.PrinterInformationFP>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Turns the C# list back into a local java.util.List reference whose elements are
            // CharacterSet Java objects.
            return JavaList<CharacterSet>.ToLocalJniHandle(__this.ResourcesEncoding);
        }
#pragma warning restore 0169

        /// <summary>
        /// Each element is a CharacterSet wrapper around a Java object; read its Value and
        /// Description to get the two strings.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<global::Honeywell.Printer.Configuration.FP.PrinterInformationFP.CharacterSet> ResourcesEncoding
        {
            [Register("getResourcesEncoding", "()Ljava/util/List;", "GetGetResourcesEncodingHandler")]

            get
            {
                // The JNI signature ()Ljava/util/List; says only that a List is returned; the
                // CharacterSet element type comes from the JavaList type argument used below.
                const string __id = "getResourcesEncoding.()Ljava/util/List;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // The list wrapper takes over the returned local reference and presents the
                    // elements as CharacterSet.
                    return JavaList<global::Honeywell.Printer.Configuration.FP.PrinterInformationFP.CharacterSet>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to getResourcesFontList.
        /// </summary>
        static Delegate cb_getResourcesFontList;
#pragma warning disable 0169
        static Delegate GetGetResourcesFontListHandler()
        {
            if (cb_getResourcesFontList == null)
                cb_getResourcesFontList = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetResourcesFontList);
            return cb_getResourcesFontList;
        }

        /// <summary>
        /// Returns the virtual ResourcesFontList to Java as a local java.util.List of strings.
        /// </summary>
        static IntPtr n_GetResourcesFontList(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.PrinterInformationFP>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaList<string>.ToLocalJniHandle(__this.ResourcesFontList);
        }
#pragma warning restore 0169

        /// <summary>
        /// List of strings from getResourcesFontList; the wrapper takes over the returned
        /// reference.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<string> ResourcesFontList
        {
            [Register("getResourcesFontList", "()Ljava/util/List;", "GetGetResourcesFontListHandler")]

            get
            {
                const string __id = "getResourcesFontList.()Ljava/util/List;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    return JavaList<string>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to getResourcesImageList.
        /// </summary>
        static Delegate cb_getResourcesImageList;
#pragma warning disable 0169
        static Delegate GetGetResourcesImageListHandler()
        {
            if (cb_getResourcesImageList == null)
                cb_getResourcesImageList = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetResourcesImageList);
            return cb_getResourcesImageList;
        }

        /// <summary>
        /// Same path as n_GetResourcesFontList, but reads ResourcesImageList.
        /// </summary>
        static IntPtr n_GetResourcesImageList(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.PrinterInformationFP>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaList<string>.ToLocalJniHandle(__this.ResourcesImageList);
        }
#pragma warning restore 0169

        /// <summary>
        /// List of strings from getResourcesImageList, read the same way as ResourcesFontList.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<string> ResourcesImageList
        {
            [Register("getResourcesImageList", "()Ljava/util/List;", "GetGetResourcesImageListHandler")]

            get
            {
                const string __id = "getResourcesImageList.()Ljava/util/List;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    return JavaList<string>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to getRibbonLowSensorStatus.
        /// </summary>
        static Delegate cb_getRibbonLowSensorStatus;
#pragma warning disable 0169
        static Delegate GetGetRibbonLowSensorStatusHandler()
        {
            if (cb_getRibbonLowSensorStatus == null)
                cb_getRibbonLowSensorStatus = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetRibbonLowSensorStatus);
            return cb_getRibbonLowSensorStatus;
        }

        /// <summary>
        /// Returns the virtual RibbonLowSensorStatus to Java as a plain int.
        /// </summary>
        static int n_GetRibbonLowSensorStatus(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.PrinterInformationFP>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.RibbonLowSensorStatus;
        }
#pragma warning restore 0169

        /// <summary>
        /// Raw int status from the Java getter; the Java side defines what each value means.
        /// </summary>
        public virtual unsafe int RibbonLowSensorStatus
        {
            [Register("getRibbonLowSensorStatus", "()I", "GetGetRibbonLowSensorStatusHandler")]

            get
            {
                const string __id = "getRibbonLowSensorStatus.()I";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to getTphDots.
        /// </summary>
        static Delegate cb_getTphDots;
#pragma warning disable 0169
        static Delegate GetGetTphDotsHandler()
        {
            if (cb_getTphDots == null)
                cb_getTphDots = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetTphDots);
            return cb_getTphDots;
        }

        /// <summary>
        /// Returns the virtual TphDots to Java unchanged as an int.
        /// </summary>
        static int n_GetTphDots(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.PrinterInformationFP>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.TphDots;
        }
#pragma warning restore 0169

        /// <summary>
        /// Int read from getTphDots through the signature ()I, with no reference cleanup needed.
        /// </summary>
        public virtual unsafe int TphDots
        {
            [Register("getTphDots", "()I", "GetGetTphDotsHandler")]

            get
            {
                const string __id = "getTphDots.()I";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to getTphResolution, the last of the delegates cached on
        /// first request.
        /// </summary>
        static Delegate cb_getTphResolution;
#pragma warning disable 0169
        static Delegate GetGetTphResolutionHandler()
        {
            if (cb_getTphResolution == null)
                cb_getTphResolution = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetTphResolution);
            return cb_getTphResolution;
        }

        /// <summary>
        /// Returns the virtual TphResolution to Java as a plain int.
        /// </summary>
        static int n_GetTphResolution(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.PrinterInformationFP>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.TphResolution;
        }
#pragma warning restore 0169

        /// <summary>
        /// Int read from getTphResolution; like every int getter here, it takes no arguments and
        /// frees no references.
        /// </summary>
        public virtual unsafe int TphResolution
        {
            [Register("getTphResolution", "()I", "GetGetTphResolutionHandler")]

            get
            {
                const string __id = "getTphResolution.()I";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
        }
    }
}

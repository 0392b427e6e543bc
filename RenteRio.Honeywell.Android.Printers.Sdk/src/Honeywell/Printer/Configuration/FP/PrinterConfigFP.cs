/*
 * Exposes a Java printer-configuration object, a subclass of PrinterStateFP, to C# through JNI.
 * Each constructor, property and method turns its C# arguments into JNI values and calls the Java
 * method named by its name-and-signature string through the shared static _members table. It then
 * turns the result back into C# strings, string lists or a bool. Calls can also come from Java:
 * each n_ method is a JNI entry point that finds the C# peer of a Java object and calls its
 * virtual C# member, so an override in a C# subclass is the one that runs. The cb_ fields cache
 * those entry-point delegates, and the matching Get...Handler method creates each one the first
 * time it is requested.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System.Collections.Generic;

namespace Honeywell.Printer.Configuration.FP
{
    /// <summary>
    /// Binds this C# class to the Java class by its JNI name; DoNotGenerateAcw means no Java
    /// callable wrapper is produced for it, because the Java class already exists.
    /// </summary>
    [global::Android.Runtime.Register("honeywell/printer/configuration/fp/PrinterConfigFP", DoNotGenerateAcw = true)]
    public class PrinterConfigFP : global::Honeywell.Printer.Configuration.FP.PrinterStateFP
    {
        /// <summary>
        /// One table per Java class, keyed by its JNI name, that caches the class reference and
        /// method IDs; every call below finds its target here by a name-and-signature string, so
        /// each string has to match the Java class exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("honeywell/printer/configuration/fp/PrinterConfigFP", typeof(PrinterConfigFP));

        /// <summary>
        /// Raw JNI class handle for this class; `new` hides the parent's class_ref, so code naming
        /// this type gets this class and not PrinterStateFP's.
        /// </summary>
        internal new static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the inherited invoke helpers this class's table instead of the parent's, so they
        /// resolve methods against this Java class.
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
        /// ThresholdClass and ThresholdType report the exact class handle and managed type this
        /// wrapper stands for, which lets the runtime tell an instance of exactly this type from
        /// one of a C# subclass.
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
        /// The runtime uses this to wrap a Java object that already exists; transfer says whether
        /// the wrapper takes over the given reference or leaves it with the caller.
        /// </summary>
        protected PrinterConfigFP(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object through its constructor that takes a connection; the base call
        /// starts with no handle, and the body sets one.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "(Lhoneywell/connection/ConnectionBase;)V", "")]
        public unsafe PrinterConfigFP(global::Honeywell.Connection.ConnectionBase conn) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means the Java side created the object and is now
            // building its C# peer, so no second Java object is made.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // The single JNI argument is the connection's handle, or a null reference when
                // conn is null; the same array feeds both creation steps.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((conn == null) ? IntPtr.Zero : ((global::Java.Lang.Object)conn).Handle);
                // StartCreateInstance makes the Java object for the runtime type of this, which
                // may be a C# subclass; SetHandle has to bind it to this wrapper before
                // FinishCreateInstance, so the object already has its C# peer when creation
                // completes.
                var __r = _members.InstanceMethods.StartCreateInstance("(Lhoneywell/connection/ConnectionBase;)V", ((object)this).GetType(), __args);
                // TransferLocalRef lets this wrapper take over the local reference returned by the
                // creation call.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Lhoneywell/connection/ConnectionBase;)V", this, __args);
            }
            finally
            {
                // Keeps conn reachable until the JNI calls are done, so its Java object stays
                // valid while its raw handle is in use.
                global::System.GC.KeepAlive(conn);
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to getConfigKeyAndValueList; it is created once, on first
        /// request.
        /// </summary>
        static Delegate cb_getConfigKeyAndValueList;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on the getter below names this method; the runtime calls it to
        /// get the entry point when a C# subclass overrides the property.
        /// </summary>
        static Delegate GetGetConfigKeyAndValueListHandler()
        {
            if (cb_getConfigKeyAndValueList == null)
                cb_getConfigKeyAndValueList = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetConfigKeyAndValueList);
            return cb_getConfigKeyAndValueList;
        }

        /// <summary>
        /// JNI entry point: it finds the C# peer without taking over the Java reference and reads
        /// the virtual property, so an override runs. It then returns the list as a new local
        /// java.util.List reference.
        /// </summary>
        static IntPtr n_GetConfigKeyAndValueList(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.PrinterConfigFP>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaList<string>.ToLocalJniHandle(__this.ConfigKeyAndValueList);
        }
#pragma warning restore 0169

        public virtual unsafe global::System.Collections.Generic.IList<string> ConfigKeyAndValueList
        {
            [Register("getConfigKeyAndValueList", "()Ljava/util/List;", "GetGetConfigKeyAndValueListHandler")]

            get
            {
                // The key is the method name plus its JNI signature: ()Ljava/util/List; means no
                // arguments and a java.util.List result.
                const string __id = "getConfigKeyAndValueList.()Ljava/util/List;";
                try
                {
                    // InvokeVirtualObjectMethod uses virtual dispatch when this is exactly this
                    // type and calls this class's Java method directly for a C# subclass, so an
                    // override that calls base does not loop back into itself.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // TransferLocalRef lets the returned list wrapper take over the local
                    // reference that the call produced.
                    return JavaList<string>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        static Delegate cb_getConfigList;
#pragma warning disable 0169
        static Delegate GetGetConfigListHandler()
        {
            if (cb_getConfigList == null)
                cb_getConfigList = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetConfigList);
            return cb_getConfigList;
        }

        static IntPtr n_GetConfigList(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.PrinterConfigFP>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaList<string>.ToLocalJniHandle(__this.ConfigList);
        }
#pragma warning restore 0169

        /// <summary>
        /// Works the same way as ConfigKeyAndValueList, but reads the list from getConfigList.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<string> ConfigList
        {
            [Register("getConfigList", "()Ljava/util/List;", "GetGetConfigListHandler")]

            get
            {
                const string __id = "getConfigList.()Ljava/util/List;";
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

        static Delegate cb_getPrinterConfigFromPath_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetGetPrinterConfigFromPath_Ljava_lang_String_Handler()
        {
            if (cb_getPrinterConfigFromPath_Ljava_lang_String_ == null)
                cb_getPrinterConfigFromPath_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_GetPrinterConfigFromPath_Ljava_lang_String_);
            return cb_getPrinterConfigFromPath_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the Java path to a C# string, calls the virtual GetPrinterConfigFromPath and
        /// turns the answer into a new Java string local reference for the Java caller.
        /// </summary>
        static IntPtr n_GetPrinterConfigFromPath_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_path)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.PrinterConfigFP>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var path = JNIEnv.GetString(native_path, JniHandleOwnership.DoNotTransfer);
            var __ret = JNIEnv.NewString(__this.GetPrinterConfigFromPath(path));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends path to the Java method and returns its string; the signature
        /// (Ljava/lang/String;)Ljava/lang/String; means one String in and one String out.
        /// </summary>
        [Register("getPrinterConfigFromPath", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetPrinterConfigFromPath_Ljava_lang_String_Handler")]
        public virtual unsafe string GetPrinterConfigFromPath(string path)
        {
            const string __id = "getPrinterConfigFromPath.(Ljava/lang/String;)Ljava/lang/String;";
            // The Java copy of path is a local reference owned by this method, so the finally
            // block frees it even when the call throws.
            IntPtr native_path = JNIEnv.NewString(path);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_path);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                // Takes over the returned local reference while reading it into a C# string.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_path);
            }
        }

        static Delegate cb_setPrinterConfigFromPath_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetPrinterConfigFromPath_Ljava_lang_String_Ljava_lang_String_Handler()
        {
            if (cb_setPrinterConfigFromPath_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_setPrinterConfigFromPath_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_Z)n_SetPrinterConfigFromPath_Ljava_lang_String_Ljava_lang_String_);
            return cb_setPrinterConfigFromPath_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Entry point for Java calls to setPrinterConfigFromPath: it reads both Java strings,
        /// calls the virtual C# method and passes its bool back to Java.
        /// </summary>
        static bool n_SetPrinterConfigFromPath_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_path, IntPtr native_value)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.FP.PrinterConfigFP>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var path = JNIEnv.GetString(native_path, JniHandleOwnership.DoNotTransfer);
            var value = JNIEnv.GetString(native_value, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.SetPrinterConfigFromPath(path, value);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// The signature (Ljava/lang/String;Ljava/lang/String;)Z means two String arguments and a
        /// boolean result; path goes in args[0] and value in args[1], the order the Java method
        /// takes them.
        /// </summary>
        [Register("setPrinterConfigFromPath", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetSetPrinterConfigFromPath_Ljava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe bool SetPrinterConfigFromPath(string path, string value)
        {
            const string __id = "setPrinterConfigFromPath.(Ljava/lang/String;Ljava/lang/String;)Z";
            IntPtr native_path = JNIEnv.NewString(path);
            IntPtr native_value = JNIEnv.NewString(value);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_path);
                __args[1] = new JniArgumentValue(native_value);
                // The result is the Java method's boolean as returned; the Java side decides what
                // true and false mean.
                bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, __args);
                return __rm;
            }
            finally
            {
                // Both local string references are deleted after the call, including when it
                // throws.
                JNIEnv.DeleteLocalRef(native_path);
                JNIEnv.DeleteLocalRef(native_value);
            }
        }
    }
}

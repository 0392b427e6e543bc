/*
 * Exposes a Java FeliCa card class to .NET through JNI, as a subclass of ContactlessCard that is
 * built from an RC663 module. Each managed method packs its arguments into a JniArgumentValue
 * array and calls the Java method with the matching JNI signature through the shared _members
 * table. Each method also has a static n_ callback and a cached delegate, so that when Java calls
 * the method on an object whose .NET class overrides it, the override runs. Byte arrays are copied
 * between managed and Java arrays in both directions, before and after each call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Datecs.Api.Rfid
{
    /// <summary>
    /// Maps this class to the Java class named in the attribute. DoNotGenerateAcw means no Android
    /// callable wrapper is produced for this type itself, because the Java class already exists.
    /// </summary>
    [Android.Runtime.Register ("com/datecs/api/rfid/FeliCaCard", DoNotGenerateAcw=true)]
    public class FeliCaCard : global::Com.Datecs.Api.Rfid.ContactlessCard
    {
        /// <summary>
        /// Per-type lookup table shared by every member of the class. Methods and constructors are
        /// resolved by the "name.(signature)" strings used below, so a string that does not match
        /// the Java side fails at call time, not at build time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/datecs/api/rfid/FeliCaCard", typeof (FeliCaCard));

        /// <summary>
        /// JNI handle of the Java class, taken from _members. It is declared new so that it hides
        /// the same-named member of ContactlessCard and yields this class rather than the base one.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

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
        /// Wraps a Java object that already exists instead of creating one. The transfer value
        /// tells the base class whether it takes over, copies or merely borrows the given
        /// reference.
        /// </summary>
        protected FeliCaCard (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Cached delegate for the Java-to-.NET deinitialize callback. It stays null until
        /// GetDeinitializeHandler first runs.
        /// </summary>
        static Delegate? cb_deinitialize;

#pragma warning disable 0169
        /// <summary>
        /// Named as the connector in the Register attribute on Deinitialize. It builds the wrapped
        /// delegate on the first request and then hands back the same instance each time.
        /// </summary>
        static Delegate GetDeinitializeHandler ()
        {
            if (cb_deinitialize is null)
                cb_deinitialize = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Deinitialize);
            return cb_deinitialize;
        }

        /// <summary>
        /// Entry point when Java calls deinitialize on an object backed by a managed peer.
        /// DoNotTransfer leaves the reference owned by Java, and the virtual call lets a subclass
        /// override run.
        /// </summary>
        static bool n_Deinitialize (nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Datecs.Api.Rfid.FeliCaCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.Deinitialize ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Creates a new Java FeliCaCard around the given module. The base call passes IntPtr.Zero,
        /// so no Java object exists until the steps below.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "(Lcom/datecs/api/rfid/RC663;)V", "")]
        public unsafe FeliCaCard (global::Com.Datecs.Api.Rfid.RC663? module)
                : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle here means the peer was already attached during base construction.
            // Continuing would create a second Java object for the same managed instance.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null module is passed to Java as a null reference rather than throwing.
                __args [0] = new JniArgumentValue (module == null ? IntPtr.Zero : ((global::Java.Lang.Object) module).Handle);
                // Passing GetType() lets a managed subclass get its own Java class. The handle is
                // set between the start and finish calls, so the managed peer owns the local
                // reference (TransferLocalRef) before the Java constructor runs.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/datecs/api/rfid/RC663;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/datecs/api/rfid/RC663;)V", this, __args);
            } finally {
                // Keeps module, and so its Java handle, reachable until the Java constructor has
                // returned.
                global::System.GC.KeepAlive (module);
            }
        }

        [global::Android.Runtime.Register ("deinitialize", "()Z", "GetDeinitializeHandler")]
        protected override unsafe bool Deinitialize ()
        {
            const string __id = "deinitialize.()Z";
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                return __rm;
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for the initialize callback, created on first use by
        /// GetInitializeHandler.
        /// </summary>
        static Delegate? cb_initialize;

#pragma warning disable 0169
        /// <summary>
        /// Connector for Initialize. It follows the same build-once pattern as
        /// GetDeinitializeHandler.
        /// </summary>
        static Delegate GetInitializeHandler ()
        {
            if (cb_initialize is null)
                cb_initialize = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Initialize);
            return cb_initialize;
        }

        /// <summary>
        /// Java-to-.NET entry for initialize. It looks up the managed peer without taking ownership
        /// of the reference, then dispatches virtually.
        /// </summary>
        static bool n_Initialize (nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Datecs.Api.Rfid.FeliCaCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.Initialize ();
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("initialize", "()Z", "GetInitializeHandler")]
        public override unsafe bool Initialize ()
        {
            const string __id = "initialize.()Z";
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                return __rm;
            } finally {
            }
        }

        /// <summary>
        /// Values copied from the Java fields named in the Register attributes. The int parameters
        /// below take plain ints, so nothing here checks a passed value against these constants.
        /// </summary>
        [Register ("FELICA_SMARTTAG_BATTERY_LOW1")]
        public const int FelicaSmarttagBatteryLow1 = (int) 2;

        [Register ("FELICA_SMARTTAG_BATTERY_LOW2")]
        public const int FelicaSmarttagBatteryLow2 = (int) 3;

        /// <summary>
        ///  Constant with value <c>0</c>.
        /// </summary>
        [Register ("FELICA_SMARTTAG_BATTERY_NORMAL1")]
        public const int FelicaSmarttagBatteryNormal1 = 0;

        /// <summary>
        ///  Constant with value <c>1</c>.
        /// </summary>
        [Register ("FELICA_SMARTTAG_BATTERY_NORMAL2")]
        public const int FelicaSmarttagBatteryNormal2 = 1;

        [Register ("FELICA_SMARTTAG_DRAW_BLACK_BACKGROUND")]
        public const int FelicaSmarttagDrawBlackBackground = 1;

        [Register ("FELICA_SMARTTAG_DRAW_KEEP_BACKGROUND")]
        public const int FelicaSmarttagDrawKeepBackground = 2;

        [Register ("FELICA_SMARTTAG_DRAW_USE_LAYOUT")]
        public const int FelicaSmarttagDrawUseLayout = 3;

        [Register ("FELICA_SMARTTAG_DRAW_WHITE_BACKGROUND")]
        public const int FelicaSmarttagDrawWhiteBackground = 0;

        /// <summary>
        /// Cached delegate for read(int, int, int) returning byte[].
        /// </summary>
        static Delegate? cb_read_III;

#pragma warning disable 0169
        static Delegate GetRead_IIIHandler ()
        {
            if (cb_read_III is null)
                cb_read_III = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_L) n_Read_III);
            return cb_read_III;
        }

        /// <summary>
        /// Java-to-.NET entry for read. The managed result is copied into a new Java array, whose
        /// local reference is returned to the Java caller.
        /// </summary>
        static IntPtr n_Read_III (nint jnienv, nint native__this, int serviceCode, int startBlock, int blocks)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Datecs.Api.Rfid.FeliCaCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.NewArray (__this.Read (serviceCode, startBlock, blocks));
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("read", "(III)[B", "GetRead_IIIHandler")]
        public virtual unsafe byte[] Read (int serviceCode, int startBlock, int blocks)
        {
            const string __id = "read.(III)[B";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (serviceCode);
                __args [1] = new JniArgumentValue (startBlock);
                __args [2] = new JniArgumentValue (blocks);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for the no-argument smartTagClearScreen callback.
        /// </summary>
        static Delegate? cb_smartTagClearScreen;

#pragma warning disable 0169
        static Delegate GetSmartTagClearScreenHandler ()
        {
            if (cb_smartTagClearScreen is null)
                cb_smartTagClearScreen = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SmartTagClearScreen);
            return cb_smartTagClearScreen;
        }

        /// <summary>
        /// Java-to-.NET entry for smartTagClearScreen. It has no arguments or result to convert.
        /// </summary>
        static void n_SmartTagClearScreen (nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Datecs.Api.Rfid.FeliCaCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SmartTagClearScreen ();
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("smartTagClearScreen", "()V", "GetSmartTagClearScreenHandler")]
        public virtual unsafe void SmartTagClearScreen ()
        {
            const string __id = "smartTagClearScreen.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for smartTagDisplayLayout(int).
        /// </summary>
        static Delegate? cb_smartTagDisplayLayout_I;

#pragma warning disable 0169
        static Delegate GetSmartTagDisplayLayout_IHandler ()
        {
            if (cb_smartTagDisplayLayout_I is null)
                cb_smartTagDisplayLayout_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SmartTagDisplayLayout_I);
            return cb_smartTagDisplayLayout_I;
        }

        /// <summary>
        /// Java-to-.NET entry. It forwards the layout int unchanged to the virtual managed method.
        /// </summary>
        static void n_SmartTagDisplayLayout_I (nint jnienv, nint native__this, int layout)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Datecs.Api.Rfid.FeliCaCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SmartTagDisplayLayout (layout);
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("smartTagDisplayLayout", "(I)V", "GetSmartTagDisplayLayout_IHandler")]
        public virtual unsafe void SmartTagDisplayLayout (int layout)
        {
            const string __id = "smartTagDisplayLayout.(I)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (layout);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for smartTagDrawImage, whose callback takes six ints and a byte array.
        /// </summary>
        static Delegate? cb_smartTagDrawImage_IIIIIIarrayB;

#pragma warning disable 0169
        static Delegate GetSmartTagDrawImage_IIIIIIarrayBHandler ()
        {
            if (cb_smartTagDrawImage_IIIIIIarrayB is null)
                cb_smartTagDrawImage_IIIIIIarrayB = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIIIIIL_V) n_SmartTagDrawImage_IIIIIIarrayB);
            return cb_smartTagDrawImage_IIIIIIarrayB;
        }

        /// <summary>
        /// Java-to-.NET entry. The Java array is copied into a managed byte[] without taking
        /// ownership. After the managed method returns, the managed array is copied back, so
        /// changes an override makes to data reach the Java caller.
        /// </summary>
        static void n_SmartTagDrawImage_IIIIIIarrayB (nint jnienv, nint native__this, int x, int y, int width, int height, int drawMode, int layout, nint native_data)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Datecs.Api.Rfid.FeliCaCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // A null Java array gives a null data, and the copy-back below is then skipped.
            byte[] data = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
            __this.SmartTagDrawImage (x, y, width, height, drawMode, layout, data);
            if (data != null)
                global::Android.Runtime.JNIEnv.CopyArray (data, native_data);
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("smartTagDrawImage", "(IIIIII[B)V", "GetSmartTagDrawImage_IIIIIIarrayBHandler")]
        public virtual unsafe void SmartTagDrawImage (int x, int y, int width, int height, int drawMode, int layout, byte[] data)
        {
            const string __id = "smartTagDrawImage.(IIIIII[B)V";
            // Makes a Java copy of data for the call, since Java cannot read the managed array
            // directly.
            IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [7];
                __args [0] = new JniArgumentValue (x);
                __args [1] = new JniArgumentValue (y);
                __args [2] = new JniArgumentValue (width);
                __args [3] = new JniArgumentValue (height);
                __args [4] = new JniArgumentValue (drawMode);
                __args [5] = new JniArgumentValue (layout);
                __args [6] = new JniArgumentValue (native_data);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Copies the Java array back so that edits Java made to it appear in the caller's
                // data, then frees the local reference. It runs even when the call throws. A null
                // data skips both steps.
                if (data != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
                }
                // Keeps data reachable until the copy-back above is done.
                global::System.GC.KeepAlive (data);
            }
        }

        /// <summary>
        /// Cached delegate for the int-returning smartTagGetBatteryStatus callback.
        /// </summary>
        static Delegate? cb_smartTagGetBatteryStatus;

#pragma warning disable 0169
        static Delegate GetSmartTagGetBatteryStatusHandler ()
        {
            if (cb_smartTagGetBatteryStatus is null)
                cb_smartTagGetBatteryStatus = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_SmartTagGetBatteryStatus);
            return cb_smartTagGetBatteryStatus;
        }

        /// <summary>
        /// Java-to-.NET entry. It returns the managed override's int directly to Java.
        /// </summary>
        static int n_SmartTagGetBatteryStatus (nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Datecs.Api.Rfid.FeliCaCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.SmartTagGetBatteryStatus ();
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("smartTagGetBatteryStatus", "()I", "GetSmartTagGetBatteryStatusHandler")]
        public virtual unsafe int SmartTagGetBatteryStatus ()
        {
            const string __id = "smartTagGetBatteryStatus.()I";
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for smartTagRead(int, int) returning byte[].
        /// </summary>
        static Delegate? cb_smartTagRead_II;

#pragma warning disable 0169
        static Delegate GetSmartTagRead_IIHandler ()
        {
            if (cb_smartTagRead_II is null)
                cb_smartTagRead_II = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_SmartTagRead_II);
            return cb_smartTagRead_II;
        }

        /// <summary>
        /// Java-to-.NET entry. It copies the managed byte[] into a new Java array for the caller.
        /// </summary>
        static IntPtr n_SmartTagRead_II (nint jnienv, nint native__this, int address, int length)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Datecs.Api.Rfid.FeliCaCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.NewArray (__this.SmartTagRead (address, length));
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("smartTagRead", "(II)[B", "GetSmartTagRead_IIHandler")]
        public virtual unsafe byte[] SmartTagRead (int address, int length)
        {
            const string __id = "smartTagRead.(II)[B";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (address);
                __args [1] = new JniArgumentValue (length);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for smartTagSaveLayout(int).
        /// </summary>
        static Delegate? cb_smartTagSaveLayout_I;

#pragma warning disable 0169
        static Delegate GetSmartTagSaveLayout_IHandler ()
        {
            if (cb_smartTagSaveLayout_I is null)
                cb_smartTagSaveLayout_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SmartTagSaveLayout_I);
            return cb_smartTagSaveLayout_I;
        }

        /// <summary>
        /// Java-to-.NET entry. It forwards the layout int unchanged to the virtual managed method.
        /// </summary>
        static void n_SmartTagSaveLayout_I (nint jnienv, nint native__this, int layout)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Datecs.Api.Rfid.FeliCaCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SmartTagSaveLayout (layout);
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("smartTagSaveLayout", "(I)V", "GetSmartTagSaveLayout_IHandler")]
        public virtual unsafe void SmartTagSaveLayout (int layout)
        {
            const string __id = "smartTagSaveLayout.(I)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (layout);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for smartTagWrite(int, byte[]).
        /// </summary>
        static Delegate? cb_smartTagWrite_IarrayB;

#pragma warning disable 0169
        static Delegate GetSmartTagWrite_IarrayBHandler ()
        {
            if (cb_smartTagWrite_IarrayB is null)
                cb_smartTagWrite_IarrayB = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_SmartTagWrite_IarrayB);
            return cb_smartTagWrite_IarrayB;
        }

        /// <summary>
        /// Java-to-.NET entry. It copies the Java array in, calls the managed method, then copies
        /// the managed array back to Java unless it was null.
        /// </summary>
        static void n_SmartTagWrite_IarrayB (nint jnienv, nint native__this, int address, nint native_data)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Datecs.Api.Rfid.FeliCaCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            byte[] data = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
            __this.SmartTagWrite (address, data);
            if (data != null)
                global::Android.Runtime.JNIEnv.CopyArray (data, native_data);
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("smartTagWrite", "(I[B)V", "GetSmartTagWrite_IarrayBHandler")]
        public virtual unsafe void SmartTagWrite (int address, byte[] data)
        {
            const string __id = "smartTagWrite.(I[B)V";
            IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (address);
                __args [1] = new JniArgumentValue (native_data);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Writes any changes Java made back into data and frees the local reference. Both
                // steps are skipped when data is null.
                if (data != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
                }
                global::System.GC.KeepAlive (data);
            }
        }

        /// <summary>
        /// Cached delegate for write(int, int, byte[]).
        /// </summary>
        static Delegate? cb_write_IIarrayB;

#pragma warning disable 0169
        static Delegate GetWrite_IIarrayBHandler ()
        {
            if (cb_write_IIarrayB is null)
                cb_write_IIarrayB = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIL_V) n_Write_IIarrayB);
            return cb_write_IIarrayB;
        }

        /// <summary>
        /// Java-to-.NET entry for write. The array is copied into a managed byte[] and back again
        /// after the call, as in the other array callbacks.
        /// </summary>
        static void n_Write_IIarrayB (nint jnienv, nint native__this, int serviceCode, int startBlock, nint native_data)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Datecs.Api.Rfid.FeliCaCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            byte[] data = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
            __this.Write (serviceCode, startBlock, data);
            if (data != null)
                global::Android.Runtime.JNIEnv.CopyArray (data, native_data);
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("write", "(II[B)V", "GetWrite_IIarrayBHandler")]
        public virtual unsafe void Write (int serviceCode, int startBlock, byte[] data)
        {
            const string __id = "write.(II[B)V";
            IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (serviceCode);
                __args [1] = new JniArgumentValue (startBlock);
                __args [2] = new JniArgumentValue (native_data);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                if (data != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
                }
                // Keeps the managed array reachable until the copy-back and release have finished.
                global::System.GC.KeepAlive (data);
            }
        }

    }
}

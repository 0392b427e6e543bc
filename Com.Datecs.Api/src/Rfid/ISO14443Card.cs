/*
 * Exposes a Java RFID card class and its inner DESFire class to managed code over JNI. Each Java
 * method gets a managed virtual wrapper that packs its arguments into a stack buffer and calls
 * through the shared _members table, keyed by method name plus JNI signature. Byte arrays are
 * copied into new Java arrays before a call and copied back afterwards, so changes made on the
 * Java side reach the caller's array. Each method also has a static n_ callback, reached through a
 * cached delegate named in its Register attribute, which lets Java call into a managed override.
 * DESFire instances belong to an enclosing ISO14443Card, either passed to the DESFire constructor
 * or returned by InvokeDESFire.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Datecs.Api.Rfid
{
    /// <summary>
    /// Maps this managed type to the Java class of the same path; DoNotGenerateAcw means no Java
    /// wrapper class is emitted for this type itself, since the Java class already exists.
    /// </summary>
    [Register("com/datecs/api/rfid/ISO14443Card", DoNotGenerateAcw = true)]
    public class ISO14443Card : ContactlessCard
    {
        /// <summary>
        /// Shared per-class JNI table: holds the Java class reference and caches the method and
        /// constructor IDs looked up by the "name.signature" strings used below, so each lookup
        /// happens once per key rather than on every call.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/datecs/api/rfid/ISO14443Card", typeof(ISO14443Card));

        /// <summary>
        /// Raw JNI handle of the Java class, taken from the shared member table; internal so other
        /// bindings in the assembly can reach it.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Hands the runtime this class's own member table, so that virtual dispatch for calls made
        /// through this level of the hierarchy resolves against ISO14443Card and not the base card
        /// class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Java class handle the runtime compares against to know which level of the hierarchy
        /// these bindings describe.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed counterpart of ThresholdClass; a subclass whose runtime type differs from this
        /// one is treated as a possible managed override.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer says whether this wrapper takes over the given
        /// JNI reference or only borrows it.
        /// </summary>
        protected ISO14443Card(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java card bound to the given module; the base call passes a zero handle,
        /// so the Java object is made here instead.
        /// </summary>
        [Register(".ctor", "(Lcom/datecs/api/rfid/RC663;)V", "")]
        public unsafe ISO14443Card(RC663 module)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // JNI constructor signature: one argument of the Java RC663 class, void return.
            const string id = "(Lcom/datecs/api/rfid/RC663;)V";
            // A non-zero handle means the Java peer already exists, so creating a second one is
            // skipped.
            if (Handle != IntPtr.Zero)
                return;
            try
            {
                // One argument slot on the stack, so no heap allocation is needed for the call.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null module is sent to Java as a null reference instead of failing here.
                __args[0] = new JniArgumentValue((module == null) ? IntPtr.Zero : module.Handle);
                // Passing GetType() lets a managed subclass be created as its own Java type and
                // not as the base class.
                var __r = _members.InstanceMethods.StartCreateInstance(id, GetType(), __args);
                // Takes ownership of the new local reference so the wrapper keeps the Java object
                // from then on; this must run before FinishCreateInstance, which calls the
                // constructor on this handle.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor with the module argument on the instance allocated
                // above.
                _members.InstanceMethods.FinishCreateInstance(id, this, __args);
            }
            finally
            {
                // Keeps the module wrapper alive until the Java constructor has used its handle,
                // so it cannot be collected mid-call.
                GC.KeepAlive(module);
            }
        }

        /// <summary>
        /// Binds the Java inner class; being an inner class, each Java instance needs an enclosing
        /// ISO14443Card.
        /// </summary>
        [Register("com/datecs/api/rfid/ISO14443Card$DESFire", DoNotGenerateAcw = true)]
        public class DESFire : Java.Lang.Object
        {
            /// <summary>
            /// Member table for the inner class, keyed by its JNI name with the '$' separator.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/datecs/api/rfid/ISO14443Card$DESFire", typeof(DESFire));

            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java DESFire reference, taking or borrowing it according to
            /// transfer.
            /// </summary>
            protected DESFire(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Creates a Java DESFire inside the given card; the card is the hidden first
            /// constructor argument that JNI requires for inner classes.
            /// </summary>
            [Register(".ctor", "(Lcom/datecs/api/rfid/ISO14443Card;)V", "")]
            public unsafe DESFire(ISO14443Card __self)
                : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Builds the signature from the declaring type's JNI name; for DeclaringType
                // ISO14443Card it yields "(Lcom/datecs/api/rfid/ISO14443Card;)V".
                string id = "(L" + global::Android.Runtime.JNIEnv.GetJniName(GetType().DeclaringType) + ";)V";
                // Skips creation when a Java peer is already attached.
                if (Handle != IntPtr.Zero)
                    return;
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // A null card is passed to Java as a null enclosing reference.
                    __args[0] = new JniArgumentValue((__self == null) ? IntPtr.Zero : __self.Handle);
                    var __r = _members.InstanceMethods.StartCreateInstance(id, GetType(), __args);
                    SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance(id, this, __args);
                }
                finally
                {
                    // Keeps the card wrapper reachable until the Java constructor has used its
                    // handle.
                    GC.KeepAlive(__self);
                }
            }
            /// <summary>
            /// Cached delegate that Java calls when it reads getStatus on a managed subclass; null
            /// until first requested.
            /// </summary>
            static Delegate cb_getStatus;
#pragma warning disable 0169
            /// <summary>
            /// Named in the Register attribute of Status; creates the delegate on first request and
            /// returns the same one afterwards.
            /// </summary>
            static Delegate GetGetStatusHandler()
            {
                if (cb_getStatus == null)
                    cb_getStatus = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetStatus);
                return cb_getStatus;
            }

            /// <summary>
            /// Entry point from Java: wraps the borrowed this reference without taking ownership
            /// and returns the managed Status value, so a managed override is honoured.
            /// </summary>
            static int n_GetStatus(IntPtr jnienv, IntPtr native__this)
            {
                return Java.Lang.Object.GetObject<DESFire>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Status;
            }
#pragma warning restore 0169
            /// <summary>
            /// Exposes Java getStatus as a read-only int property; "()I" means no arguments and an
            /// int result.
            /// </summary>
            public virtual unsafe int Status
            {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.rfid']/class[@name='ISO14443Card.DESFire']/method[@name='getStatus' and count(parameter)=0]"
                [Register("getStatus", "()I", "GetGetStatusHandler")]
                get
                {
                    // No arguments, so a null argument pointer is passed.
                    return _members.InstanceMethods.InvokeVirtualInt32Method("getStatus.()I", this, null);
                }
            }
            /// <summary>
            /// Cached delegate for Java calls to authenticateAES on a managed override.
            /// </summary>
            static Delegate cb_authenticateAES_arrayBI;
#pragma warning disable 0169
            /// <summary>
            /// Lazily creates the AES authentication callback delegate and reuses it on later
            /// requests.
            /// </summary>
            static Delegate GetAuthenticateAES_arrayBIHandler()
            {
                if (cb_authenticateAES_arrayBI == null)
                    cb_authenticateAES_arrayBI = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLI_L)n_AuthenticateAES_arrayBI);
                return cb_authenticateAES_arrayBI;
            }

            /// <summary>
            /// Bridges a Java authenticateAES call to the managed method: both the card and key are
            /// borrowed references, and the result goes back as a new Java array.
            /// </summary>
            static IntPtr n_AuthenticateAES_arrayBI(IntPtr jnienv, IntPtr native__this, IntPtr native_key, int keyIndex)
            {
                DESFire __this = global::Java.Lang.Object.GetObject<DESFire>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Copies the Java key into a managed array; DoNotTransfer leaves the Java array
                // owned by the caller.
                byte[] key = (byte[])global::Android.Runtime.JNIEnv.GetArray(native_key, JniHandleOwnership.DoNotTransfer, typeof(byte));
                // The result is converted to a Java array before the key is copied back, so the
                // returned handle is ready once the override returns.
                IntPtr __ret = JNIEnv.NewArray(__this.AuthenticateAES(key, keyIndex));
                // Writes any change the override made to the managed key back into the caller's
                // Java array.
                if (key != null)
                    global::Android.Runtime.JNIEnv.CopyArray(key, native_key);
                return __ret;
            }
#pragma warning restore 0169
            // Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.rfid']/class[@name='ISO14443Card.DESFire']/method[@name='authenticateAES' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
            [Register("authenticateAES", "([BI)[B", "GetAuthenticateAES_arrayBIHandler")]
            public virtual unsafe byte[] AuthenticateAES(byte[] key, int keyIndex)
            {
                // Copies the key into a new Java array; signature "([BI)[B" takes a byte array and
                // an int and returns a byte array.
                IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray(key);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                    __args[0] = new JniArgumentValue(native_key);
                    __args[1] = new JniArgumentValue(keyIndex);
                    // Key array first, then keyIndex, matching the order in the signature.
                    JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod("authenticateAES.([BI)[B", this, __args);
                    // Copies the returned Java bytes into a managed array and releases the local
                    // reference.
                    return (byte[])global::Android.Runtime.JNIEnv.GetArray(__result.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
                }
                finally
                {
                    // Copy-back and release run only for a non-null key.
                    if (key != null)
                    {
                        // Brings any change Java made to the key bytes back into the caller's
                        // array, so the key behaves as an in-out argument.
                        global::Android.Runtime.JNIEnv.CopyArray(native_key, key);
                        // Frees the local reference now rather than waiting for the native frame
                        // to end.
                        global::Android.Runtime.JNIEnv.DeleteLocalRef(native_key);
                    }

                    // Keeps the managed key reachable until the copy-back above has finished.
                    GC.KeepAlive(key);
                }
            }

            /// <summary>
            /// Cached delegate for Java calls to createFile on a managed override.
            /// </summary>
            static Delegate cb_createFile_IIIII;
#pragma warning disable 0169
            static Delegate GetCreateFile_IIIIIHandler()
            {
                if (cb_createFile_IIIII == null)
                    cb_createFile_IIIII = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIIIII_V)n_CreateFile_IIIII);
                return cb_createFile_IIIII;
            }

            /// <summary>
            /// Forwards all five ints unchanged, in the same order, to the managed CreateFile.
            /// </summary>
            static void n_CreateFile_IIIII(IntPtr jnienv, IntPtr native__this, int fileID, int type, int permissions, int size, int isoID)
            {
                global::Java.Lang.Object.GetObject<DESFire>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).CreateFile(fileID, type, permissions, size, isoID);
            }
#pragma warning restore 0169
            // Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.rfid']/class[@name='ISO14443Card.DESFire']/method[@name='createFile' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
            [Register("createFile", "(IIIII)V", "GetCreateFile_IIIIIHandler")]
            public virtual unsafe void CreateFile(int fileID, int type, int permissions, int size, int isoID)
            {
                // Five int slots in the order of signature "(IIIII)V": fileID, type, permissions,
                // size, isoID; reordering them would pass values into the wrong Java parameters.
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                __args[0] = new JniArgumentValue(fileID);
                __args[1] = new JniArgumentValue(type);
                __args[2] = new JniArgumentValue(permissions);
                __args[3] = new JniArgumentValue(size);
                __args[4] = new JniArgumentValue(isoID);
                // Void Java call; any Java exception it raises surfaces through the runtime.
                _members.InstanceMethods.InvokeVirtualVoidMethod("createFile.(IIIII)V", this, __args);
            }

            /// <summary>
            /// Cached delegate for Java calls to readFile on a managed override.
            /// </summary>
            static Delegate cb_readFile_II;
#pragma warning disable 0169
            static Delegate GetReadFile_IIHandler()
            {
                if (cb_readFile_II == null)
                    cb_readFile_II = JNINativeWrapper.CreateDelegate((_JniMarshal_PPII_L)n_ReadFile_II);
                return cb_readFile_II;
            }

            /// <summary>
            /// Calls the managed ReadFile and wraps its bytes in a new Java array for the Java
            /// caller.
            /// </summary>
            static IntPtr n_ReadFile_II(IntPtr jnienv, IntPtr native__this, int fileID, int length)
            {
                return JNIEnv.NewArray(global::Java.Lang.Object.GetObject<DESFire>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ReadFile(fileID, length));
            }
#pragma warning restore 0169
            // Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.rfid']/class[@name='ISO14443Card.DESFire']/method[@name='readFile' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
            [Register("readFile", "(II)[B", "GetReadFile_IIHandler")]
            public virtual unsafe byte[] ReadFile(int fileID, int length)
            {
                // fileID and length are passed as plain ints, matching "(II)[B".
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(fileID);
                __args[1] = new JniArgumentValue(length);
                // Converts the returned Java byte array into a managed one and releases the local
                // reference in the same step.
                return (byte[])global::Android.Runtime.JNIEnv.GetArray(_members.InstanceMethods.InvokeVirtualObjectMethod("readFile.(II)[B", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
            }

            /// <summary>
            /// Cached delegate for Java calls to selectApplication on a managed override.
            /// </summary>
            static Delegate cb_selectApplication_I;
#pragma warning disable 0169
            static Delegate GetSelectApplication_IHandler()
            {
                if (cb_selectApplication_I == null)
                    cb_selectApplication_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_SelectApplication_I);
                return cb_selectApplication_I;
            }

            /// <summary>
            /// Passes the int app argument straight to the managed method.
            /// </summary>
            static void n_SelectApplication_I(IntPtr jnienv, IntPtr native__this, int app)
            {
                global::Java.Lang.Object.GetObject<DESFire>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SelectApplication(app);
            }
#pragma warning restore 0169
            // Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.rfid']/class[@name='ISO14443Card.DESFire']/method[@name='selectApplication' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register("selectApplication", "(I)V", "GetSelectApplication_IHandler")]
            public virtual unsafe void SelectApplication(int app)
            {
                // Single int argument; the Java method returns nothing.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(app);
                _members.InstanceMethods.InvokeVirtualVoidMethod("selectApplication.(I)V", this, __args);
            }
            /// <summary>
            /// Cached delegate for Java calls to writeFile on a managed override.
            /// </summary>
            static Delegate cb_writeFile_IarrayB;
#pragma warning disable 0169
            static Delegate GetWriteFile_IarrayBHandler()
            {
                if (cb_writeFile_IarrayB == null)
                    cb_writeFile_IarrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIL_V)n_WriteFile_IarrayB);
                return cb_writeFile_IarrayB;
            }

            /// <summary>
            /// Bridges a Java writeFile call: wraps this without ownership, copies the data into
            /// managed bytes, runs WriteFile and copies the bytes back.
            /// </summary>
            static void n_WriteFile_IarrayB(IntPtr jnienv, IntPtr native__this, int fileID, IntPtr native_data)
            {
                DESFire __this = global::Java.Lang.Object.GetObject<DESFire>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The managed copy is separate from the Java array, hence the copy-back below.
                byte[] data = (byte[])global::Android.Runtime.JNIEnv.GetArray(native_data, JniHandleOwnership.DoNotTransfer, typeof(byte));
                __this.WriteFile(fileID, data);
                // Returns changes made by the managed override to the Java caller's array.
                if (data != null)
                    global::Android.Runtime.JNIEnv.CopyArray(data, native_data);
            }
#pragma warning restore 0169
            // Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.rfid']/class[@name='ISO14443Card.DESFire']/method[@name='writeFile' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte[]']]"
            [Register("writeFile", "(I[B)V", "GetWriteFile_IarrayBHandler")]
            public virtual unsafe void WriteFile(int fileID, byte[] data)
            {
                // Copies data into a new Java array; for a two-byte array {1, 2} Java receives its
                // own two-byte array.
                IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray(data);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                    __args[0] = new JniArgumentValue(fileID);
                    __args[1] = new JniArgumentValue(native_data);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("writeFile.(I[B)V", this, __args);
                }
                finally
                {
                    // Only a non-null data array has a Java copy to read back and release.
                    if (data != null)
                    {
                        global::Android.Runtime.JNIEnv.CopyArray(native_data, data);
                        global::Android.Runtime.JNIEnv.DeleteLocalRef(native_data);
                    }

                    // Keeps data reachable until the finally block is done with it.
                    GC.KeepAlive(data);
                }
            }
        }
        /// <summary>
        /// Wraps Java isPresentB; "()Z" is a no-argument boolean method.
        /// </summary>
        public virtual unsafe bool IsPresentB
        {
            [Register("isPresentB", "()Z", "GetIsPresentBHandler")]
            get
            {
                // Virtual call, so a Java subclass override of isPresentB is used.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("isPresentB.()Z", this, null);
            }
        }
        /// <summary>
        /// Cached delegate for Java reads of isPresentB on a managed override.
        /// </summary>
        static Delegate cb_isPresentB;
#pragma warning disable 0169
        static Delegate GetIsPresentBHandler()
        {
            if (cb_isPresentB == null)
                cb_isPresentB = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsPresentB);
            return cb_isPresentB;
        }

        /// <summary>
        /// Returns the managed property value to Java, borrowing the this reference.
        /// </summary>
        static bool n_IsPresentB(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<ISO14443Card>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsPresentB;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for Java calls to the DESFire() accessor on a managed override.
        /// </summary>
        static Delegate cb_DESFire;
#pragma warning disable 0169
        static Delegate GetInvokeDESFireHandler()
        {
            if (cb_DESFire == null)
                cb_DESFire = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_InvokeDESFire);
            return cb_DESFire;
        }

        /// <summary>
        /// Returns the managed result to Java as a local JNI handle.
        /// </summary>
        static IntPtr n_InvokeDESFire(IntPtr jnienv, IntPtr native__this)
        {
            // ToLocalJniHandle gives Java a fresh local reference to the returned DESFire object.
            return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<ISO14443Card>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).InvokeDESFire());
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls the Java DESFire() method, which returns an inner DESFire object belonging to this
        /// card; the managed name adds Invoke so it does not clash with the nested class name.
        /// </summary>
        [Register("DESFire", "()Lcom/datecs/api/rfid/ISO14443Card$DESFire;", "GetInvokeDESFireHandler")]
        public virtual unsafe global::Com.Datecs.Api.Rfid.ISO14443Card.DESFire InvokeDESFire()
        {
            // Wraps the returned reference, taking over the local reference; an existing managed
            // peer for the same Java object may be reused.
            return global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Rfid.ISO14443Card.DESFire>(_members.InstanceMethods.InvokeVirtualObjectMethod("DESFire.()Lcom/datecs/api/rfid/ISO14443Card$DESFire;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Cached delegate for the key-bytes overload of authenticate.
        /// </summary>
        static Delegate cb_authenticate_CIarrayB;

#pragma warning disable 0169
        static Delegate GetAuthenticate_CIarrayBHandler()
        {
            if (cb_authenticate_CIarrayB == null)
                cb_authenticate_CIarrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPCIL_V)n_Authenticate_CIarrayB);
            return cb_authenticate_CIarrayB;
        }

        /// <summary>
        /// Java char arrives as a 16-bit value and is passed as a C# char unchanged.
        /// </summary>
        static void n_Authenticate_CIarrayB(IntPtr jnienv, IntPtr native__this, char type, int address, IntPtr native_key)
        {
            ISO14443Card __this = global::Java.Lang.Object.GetObject<ISO14443Card>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] key = (byte[])global::Android.Runtime.JNIEnv.GetArray(native_key, JniHandleOwnership.DoNotTransfer, typeof(byte));
            __this.Authenticate(type, address, key);
            if (key != null)
                global::Android.Runtime.JNIEnv.CopyArray(key, native_key);
        }
#pragma warning restore 0169

        /// <summary>
        /// Overload taking raw key bytes; "(CI[B)V" selects it in Java over the int-index overload
        /// below.
        /// </summary>
        [Register("authenticate", "(CI[B)V", "GetAuthenticate_CIarrayBHandler")]
        public virtual unsafe void Authenticate(char type, int address, byte[] key)
        {
            // New Java copy of the key, read back and released in finally.
            IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray(key);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(type);
                __args[1] = new JniArgumentValue(address);
                __args[2] = new JniArgumentValue(native_key);
                _members.InstanceMethods.InvokeVirtualVoidMethod("authenticate.(CI[B)V", this, __args);
            }
            finally
            {
                // Copy-back and release happen only when a key was supplied.
                if (key != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(native_key, key);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_key);
                }

                GC.KeepAlive(key);
            }
        }

        /// <summary>
        /// Cached delegate for the key-index overload of authenticate.
        /// </summary>
        static Delegate cb_authenticate_CII;
#pragma warning disable 0169
        static Delegate GetAuthenticate_CIIHandler()
        {
            if (cb_authenticate_CII == null)
                cb_authenticate_CII = JNINativeWrapper.CreateDelegate((_JniMarshal_PPCII_V)n_Authenticate_CII);
            return cb_authenticate_CII;
        }

        static void n_Authenticate_CII(IntPtr jnienv, IntPtr native__this, char type, int address, int keyIndex)
        {
            global::Java.Lang.Object.GetObject<ISO14443Card>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Authenticate(type, address, keyIndex);
        }
#pragma warning restore 0169

        /// <summary>
        /// Overload taking an int keyIndex instead of key bytes; its signature "(CII)V" keeps it
        /// apart from the byte-array overload.
        /// </summary>
        [Register("authenticate", "(CII)V", "GetAuthenticate_CIIHandler")]
        public virtual unsafe void Authenticate(char type, int address, int keyIndex)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue(type);
            __args[1] = new JniArgumentValue(address);
            __args[2] = new JniArgumentValue(keyIndex);
            _members.InstanceMethods.InvokeVirtualVoidMethod("authenticate.(CII)V", this, __args);
        }

        /// <summary>
        /// Cached delegate for Java calls to deinitialize on a managed override.
        /// </summary>
        static Delegate cb_deinitialize;
#pragma warning disable 0169
        static Delegate GetDeinitializeHandler()
        {
            if (cb_deinitialize == null)
                cb_deinitialize = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_Deinitialize);
            return cb_deinitialize;
        }

        /// <summary>
        /// Returns the managed Deinitialize result to Java.
        /// </summary>
        static bool n_Deinitialize(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<ISO14443Card>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Deinitialize();
        }
#pragma warning restore 0169

        /// <summary>
        /// Overrides the base card's protected member and calls the Java deinitialize; returns
        /// Java's boolean.
        /// </summary>
        [Register("deinitialize", "()Z", "GetDeinitializeHandler")]
        protected override unsafe bool Deinitialize()
        {
            return _members.InstanceMethods.InvokeVirtualBooleanMethod("deinitialize.()Z", this, null);
        }

        /// <summary>
        /// Cached delegate for Java calls to executeAPDU on a managed override.
        /// </summary>
        static Delegate cb_executeAPDU_IIIIarrayB;
#pragma warning disable 0169
        static Delegate GetExecuteAPDU_IIIIarrayBHandler()
        {
            if (cb_executeAPDU_IIIIarrayB == null)
                cb_executeAPDU_IIIIarrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIIIIL_L)n_ExecuteAPDU_IIIIarrayB);
            return cb_executeAPDU_IIIIarrayB;
        }

        /// <summary>
        /// Forwards the four header ints and a managed copy of the data, then returns the result as
        /// a new Java array.
        /// </summary>
        static IntPtr n_ExecuteAPDU_IIIIarrayB(IntPtr jnienv, IntPtr native__this, int cla, int ins, int p1, int p2, IntPtr native_data)
        {
            ISO14443Card __this = global::Java.Lang.Object.GetObject<ISO14443Card>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] data = (byte[])global::Android.Runtime.JNIEnv.GetArray(native_data, JniHandleOwnership.DoNotTransfer, typeof(byte));
            IntPtr __ret = JNIEnv.NewArray(__this.ExecuteAPDU(cla, ins, p1, p2, data));
            if (data != null)
                global::Android.Runtime.JNIEnv.CopyArray(data, native_data);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends cla, ins, p1 and p2 as separate ints plus a data array; "(IIII[B)[B" returns a
        /// byte array.
        /// </summary>
        [Register("executeAPDU", "(IIII[B)[B", "GetExecuteAPDU_IIIIarrayBHandler")]
        public virtual unsafe byte[] ExecuteAPDU(int cla, int ins, int p1, int p2, byte[] data)
        {
            IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray(data);
            try
            {
                // Five slots: the four header values in order, then the Java data array.
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                __args[0] = new JniArgumentValue(cla);
                __args[1] = new JniArgumentValue(ins);
                __args[2] = new JniArgumentValue(p1);
                __args[3] = new JniArgumentValue(p2);
                __args[4] = new JniArgumentValue(native_data);
                JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod("executeAPDU.(IIII[B)[B", this, __args);
                return (byte[])global::Android.Runtime.JNIEnv.GetArray(__result.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
                if (data != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(native_data, data);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_data);
                }

                GC.KeepAlive(data);
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to getATS on a managed override.
        /// </summary>
        static Delegate cb_getATS;
#pragma warning disable 0169
        static Delegate GetGetATSHandler()
        {
            if (cb_getATS == null)
                cb_getATS = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetATS);
            return cb_getATS;
        }

        /// <summary>
        /// Wraps the managed GetATS bytes in a new Java array.
        /// </summary>
        static IntPtr n_GetATS(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewArray(global::Java.Lang.Object.GetObject<ISO14443Card>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetATS());
        }
#pragma warning restore 0169

        /// <summary>
        /// No-argument Java call returning a byte array, copied into a managed array.
        /// </summary>
        [Register("getATS", "()[B", "GetGetATSHandler")]
        public virtual unsafe byte[] GetATS()
        {
            return (byte[])global::Android.Runtime.JNIEnv.GetArray(_members.InstanceMethods.InvokeVirtualObjectMethod("getATS.()[B", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
        }

        /// <summary>
        /// Cached delegate for Java calls to getAttribB on a managed override.
        /// </summary>
        static Delegate cb_getAttribB_IIII;
#pragma warning disable 0169
        static Delegate GetGetAttribB_IIIIHandler()
        {
            if (cb_getAttribB_IIII == null)
                cb_getAttribB_IIII = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIIII_L)n_GetAttribB_IIII);
            return cb_getAttribB_IIII;
        }

        /// <summary>
        /// Forwards p1 to p4 in order and returns the bytes as a new Java array.
        /// </summary>
        static IntPtr n_GetAttribB_IIII(IntPtr jnienv, IntPtr native__this, int p1, int p2, int p3, int p4)
        {
            return JNIEnv.NewArray(global::Java.Lang.Object.GetObject<ISO14443Card>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetAttribB(p1, p2, p3, p4));
        }
#pragma warning restore 0169

        /// <summary>
        /// Four int arguments in the order p1, p2, p3, p4, matching "(IIII)[B".
        /// </summary>
        [Register("getAttribB", "(IIII)[B", "GetGetAttribB_IIIIHandler")]
        public virtual unsafe byte[] GetAttribB(int p1, int p2, int p3, int p4)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[4];
            __args[0] = new JniArgumentValue(p1);
            __args[1] = new JniArgumentValue(p2);
            __args[2] = new JniArgumentValue(p3);
            __args[3] = new JniArgumentValue(p4);
            return (byte[])global::Android.Runtime.JNIEnv.GetArray(_members.InstanceMethods.InvokeVirtualObjectMethod("getAttribB.(IIII)[B", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
        }

        /// <summary>
        /// Cached delegate for Java calls to initialize on a managed override.
        /// </summary>
        static Delegate cb_initialize;
#pragma warning disable 0169
        static Delegate GetInitializeHandler()
        {
            if (cb_initialize == null)
                cb_initialize = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_Initialize);
            return cb_initialize;
        }

        /// <summary>
        /// Returns the managed Initialize result to Java.
        /// </summary>
        static bool n_Initialize(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<ISO14443Card>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Initialize();
        }
#pragma warning restore 0169

        /// <summary>
        /// Overrides the base card's public Initialize and returns the Java boolean result.
        /// </summary>
        [Register("initialize", "()Z", "GetInitializeHandler")]
        public override unsafe bool Initialize()
        {
            return _members.InstanceMethods.InvokeVirtualBooleanMethod("initialize.()Z", this, null);
        }

        /// <summary>
        /// Cached delegate for Java calls to loadKey on a managed override.
        /// </summary>
        static Delegate cb_loadKey_ICarrayB;
#pragma warning disable 0169
        static Delegate GetLoadKey_ICarrayBHandler()
        {
            if (cb_loadKey_ICarrayB == null)
                cb_loadKey_ICarrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPICL_V)n_LoadKey_ICarrayB);
            return cb_loadKey_ICarrayB;
        }

        /// <summary>
        /// Argument order here is keyIndex, then type, then key, unlike authenticate, which takes
        /// type first.
        /// </summary>
        static void n_LoadKey_ICarrayB(IntPtr jnienv, IntPtr native__this, int keyIndex, char type, IntPtr native_key)
        {
            ISO14443Card __this = global::Java.Lang.Object.GetObject<ISO14443Card>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] key = (byte[])global::Android.Runtime.JNIEnv.GetArray(native_key, JniHandleOwnership.DoNotTransfer, typeof(byte));
            __this.LoadKey(keyIndex, type, key);
            if (key != null)
                global::Android.Runtime.JNIEnv.CopyArray(key, native_key);
        }
#pragma warning restore 0169

        /// <summary>
        /// "(IC[B)V": int index, char type and key bytes; the key is copied back after the call.
        /// </summary>
        [Register("loadKey", "(IC[B)V", "GetLoadKey_ICarrayBHandler")]
        public virtual unsafe void LoadKey(int keyIndex, char type, byte[] key)
        {
            IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray(key);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(keyIndex);
                __args[1] = new JniArgumentValue(type);
                __args[2] = new JniArgumentValue(native_key);
                _members.InstanceMethods.InvokeVirtualVoidMethod("loadKey.(IC[B)V", this, __args);
            }
            finally
            {
                if (key != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(native_key, key);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_key);
                }

                GC.KeepAlive(key);
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to read16 on a managed override.
        /// </summary>
        static Delegate cb_read16_I;
#pragma warning disable 0169
        static Delegate GetRead16_IHandler()
        {
            if (cb_read16_I == null)
                cb_read16_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_L)n_Read16_I);
            return cb_read16_I;
        }

        /// <summary>
        /// Wraps the managed Read16 bytes in a new Java array.
        /// </summary>
        static IntPtr n_Read16_I(IntPtr jnienv, IntPtr native__this, int address)
        {
            return JNIEnv.NewArray(global::Java.Lang.Object.GetObject<ISO14443Card>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Read16(address));
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads at the given address and returns the Java bytes as a managed array.
        /// </summary>
        [Register("read16", "(I)[B", "GetRead16_IHandler")]
        public virtual unsafe byte[] Read16(int address)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(address);
            return (byte[])global::Android.Runtime.JNIEnv.GetArray(_members.InstanceMethods.InvokeVirtualObjectMethod("read16.(I)[B", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
        }

        /// <summary>
        /// Cached delegate for Java calls to transceiveA on a managed override.
        /// </summary>
        static Delegate cb_transceiveA_arrayB;
#pragma warning disable 0169
        static Delegate GetTransceiveA_arrayBHandler()
        {
            if (cb_transceiveA_arrayB == null)
                cb_transceiveA_arrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_TransceiveA_arrayB);
            return cb_transceiveA_arrayB;
        }

        /// <summary>
        /// Converts the data, runs TransceiveA and returns its bytes; the result array is built
        /// before data is copied back.
        /// </summary>
        static IntPtr n_TransceiveA_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_data)
        {
            ISO14443Card __this = global::Java.Lang.Object.GetObject<ISO14443Card>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] data = (byte[])global::Android.Runtime.JNIEnv.GetArray(native_data, JniHandleOwnership.DoNotTransfer, typeof(byte));
            IntPtr __ret = JNIEnv.NewArray(__this.TransceiveA(data));
            if (data != null)
                global::Android.Runtime.JNIEnv.CopyArray(data, native_data);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends data and returns the reply bytes; the data array is also refreshed from its Java
        /// copy afterwards.
        /// </summary>
        [Register("transceiveA", "([B)[B", "GetTransceiveA_arrayBHandler")]
        public virtual unsafe byte[] TransceiveA(byte[] data)
        {
            IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray(data);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_data);
                JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod("transceiveA.([B)[B", this, __args);
                return (byte[])global::Android.Runtime.JNIEnv.GetArray(__result.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
                if (data != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(native_data, data);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_data);
                }

                GC.KeepAlive(data);
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to transceiveB on a managed override.
        /// </summary>
        static Delegate cb_transceiveB_arrayB;
#pragma warning disable 0169
        static Delegate GetTransceiveB_arrayBHandler()
        {
            if (cb_transceiveB_arrayB == null)
                cb_transceiveB_arrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_TransceiveB_arrayB);
            return cb_transceiveB_arrayB;
        }

        /// <summary>
        /// Same bridge as the A variant, calling TransceiveB instead.
        /// </summary>
        static IntPtr n_TransceiveB_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_data)
        {
            ISO14443Card __this = global::Java.Lang.Object.GetObject<ISO14443Card>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] data = (byte[])global::Android.Runtime.JNIEnv.GetArray(native_data, JniHandleOwnership.DoNotTransfer, typeof(byte));
            IntPtr __ret = JNIEnv.NewArray(__this.TransceiveB(data));
            if (data != null)
                global::Android.Runtime.JNIEnv.CopyArray(data, native_data);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Same pattern as TransceiveA, but calls the Java transceiveB method.
        /// </summary>
        [Register("transceiveB", "([B)[B", "GetTransceiveB_arrayBHandler")]
        public virtual unsafe byte[] TransceiveB(byte[] data)
        {
            IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray(data);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_data);
                JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod("transceiveB.([B)[B", this, __args);
                return (byte[])global::Android.Runtime.JNIEnv.GetArray(__result.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
                if (data != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(native_data, data);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_data);
                }

                GC.KeepAlive(data);
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to ulcAuthenticate on a managed override.
        /// </summary>
        static Delegate cb_ulcAuthenticate_arrayB;
#pragma warning disable 0169
        static Delegate GetUlcAuthenticate_arrayBHandler()
        {
            if (cb_ulcAuthenticate_arrayB == null)
                cb_ulcAuthenticate_arrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_UlcAuthenticate_arrayB);
            return cb_ulcAuthenticate_arrayB;
        }

        /// <summary>
        /// Copies the key to managed bytes, calls UlcAuthenticate and writes the bytes back to
        /// Java.
        /// </summary>
        static void n_UlcAuthenticate_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_key)
        {
            ISO14443Card __this = global::Java.Lang.Object.GetObject<ISO14443Card>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] key = (byte[])global::Android.Runtime.JNIEnv.GetArray(native_key, JniHandleOwnership.DoNotTransfer, typeof(byte));
            __this.UlcAuthenticate(key);
            if (key != null)
                global::Android.Runtime.JNIEnv.CopyArray(key, native_key);
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes the key as a new Java array; nothing is returned, but the key is refreshed from
        /// Java afterwards.
        /// </summary>
        [Register("ulcAuthenticate", "([B)V", "GetUlcAuthenticate_arrayBHandler")]
        public virtual unsafe void UlcAuthenticate(byte[] key)
        {
            IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray(key);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_key);
                _members.InstanceMethods.InvokeVirtualVoidMethod("ulcAuthenticate.([B)V", this, __args);
            }
            finally
            {
                if (key != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(native_key, key);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_key);
                }

                GC.KeepAlive(key);
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to ulcSetKey on a managed override.
        /// </summary>
        static Delegate cb_ulcSetKey_arrayB;
#pragma warning disable 0169
        static Delegate GetUlcSetKey_arrayBHandler()
        {
            if (cb_ulcSetKey_arrayB == null)
                cb_ulcSetKey_arrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_UlcSetKey_arrayB);
            return cb_ulcSetKey_arrayB;
        }

        /// <summary>
        /// Same bridge as ulcAuthenticate, calling UlcSetKey instead.
        /// </summary>
        static void n_UlcSetKey_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_key)
        {
            ISO14443Card __this = global::Java.Lang.Object.GetObject<ISO14443Card>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] key = (byte[])global::Android.Runtime.JNIEnv.GetArray(native_key, JniHandleOwnership.DoNotTransfer, typeof(byte));
            __this.UlcSetKey(key);
            if (key != null)
                global::Android.Runtime.JNIEnv.CopyArray(key, native_key);
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends the key bytes to Java ulcSetKey, then copies them back and frees the Java array.
        /// </summary>
        [Register("ulcSetKey", "([B)V", "GetUlcSetKey_arrayBHandler")]
        public virtual unsafe void UlcSetKey(byte[] key)
        {
            IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray(key);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_key);
                _members.InstanceMethods.InvokeVirtualVoidMethod("ulcSetKey.([B)V", this, __args);
            }
            finally
            {
                if (key != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(native_key, key);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_key);
                }

                GC.KeepAlive(key);
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to write16 on a managed override.
        /// </summary>
        static Delegate cb_write16_IarrayB;
#pragma warning disable 0169
        static Delegate GetWrite16_IarrayBHandler()
        {
            if (cb_write16_IarrayB == null)
                cb_write16_IarrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIL_V)n_Write16_IarrayB);
            return cb_write16_IarrayB;
        }

        /// <summary>
        /// Forwards the address and a managed copy of the data, then copies the bytes back to the
        /// Java array.
        /// </summary>
        static void n_Write16_IarrayB(IntPtr jnienv, IntPtr native__this, int address, IntPtr native_data)
        {
            ISO14443Card __this = global::Java.Lang.Object.GetObject<ISO14443Card>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] data = (byte[])global::Android.Runtime.JNIEnv.GetArray(native_data, JniHandleOwnership.DoNotTransfer, typeof(byte));
            __this.Write16(address, data);
            if (data != null)
                global::Android.Runtime.JNIEnv.CopyArray(data, native_data);
        }
#pragma warning restore 0169

        /// <summary>
        /// Writes data at the given address through Java write16; "(I[B)V" means int and byte
        /// array, no result.
        /// </summary>
        [Register("write16", "(I[B)V", "GetWrite16_IarrayBHandler")]
        public virtual unsafe void Write16(int address, byte[] data)
        {
            IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray(data);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(address);
                __args[1] = new JniArgumentValue(native_data);
                _members.InstanceMethods.InvokeVirtualVoidMethod("write16.(I[B)V", this, __args);
            }
            finally
            {
                if (data != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(native_data, data);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_data);
                }

                GC.KeepAlive(data);
            }
        }
    }
}

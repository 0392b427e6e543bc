/*
 * Exposes a Java image-scaling class and its three nested Java enums to C# through JNI, with each
 * member forwarding to the Java field or static method of the same name. Each class keeps one
 * static JniPeerMembers instance, _members, that is bound to a Java class name. Every property and
 * method looks its target up through _members with a "name.signature" key, so those strings must
 * match the Java side exactly. Strings and arrays passed in become JNI local references that are
 * released in finally blocks, and returned references are wrapped with TransferLocalRef so the
 * wrapper takes them over.
 */
using System;
using Java.Interop;

namespace Org.Imgscalr {
    /// <summary>
    /// The Register attribute ties this class to the Java class in its first argument, and
    /// DoNotGenerateAcw means no Java wrapper class is produced for it, because the Java class
    /// already exists.
    /// </summary>
    [global::Android.Runtime.Register ("org/imgscalr/Scalr", DoNotGenerateAcw=true)]
    public class Scalr : global::Java.Lang.Object {
        /// <summary>
        /// Held as a C# constant, so reading it makes no JNI call and does not consult the Java
        /// class at run time.
        /// </summary>
        [global::Android.Runtime.Register ("DEBUG_PROPERTY_NAME")]
        public const string DebugPropertyName = "imgscalr.debug";

        [global::Android.Runtime.Register ("LOG_PREFIX_PROPERTY_NAME")]
        public const string LogPrefixPropertyName = "imgscalr.logPrefix";

        /// <summary>
        /// Also a plain C# constant; it holds the larger of the two thresholds (1600 against
        /// ThresholdQualityBalanced's 800).
        /// </summary>
        [global::Android.Runtime.Register ("THRESHOLD_BALANCED_SPEED")]
        public const int ThresholdBalancedSpeed = 1600;

        [global::Android.Runtime.Register ("THRESHOLD_QUALITY_BALANCED")]
        public const int ThresholdQualityBalanced = 800;

        /// <summary>
        /// Each read goes to the Java static field; the key after the dot is the JNI type
        /// descriptor, where Z means boolean.
        /// </summary>
        [global::Android.Runtime.Register ("DEBUG")]
        public static bool Debug {
            get {
                bool __ret = _members.StaticFields.GetBooleanValue ("DEBUG.Z");
                return __ret;
            }
        }

        [global::Android.Runtime.Register ("LOG_PREFIX")]
        public static string LogPrefix {
            get {
                // The field is read as a JNI object reference and converted to a managed string;
                // TransferLocalRef lets the conversion release that local reference, so none is
                // left behind on repeated reads.
                return global::Android.Runtime.JNIEnv.GetString (_members.StaticFields.GetObjectValue ("LOG_PREFIX.Ljava/lang/String;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Handle of the Java class reference held by _members; "new" hides the inherited member of
        /// the same name so this type reports its own Java class.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            // The managed type registered with _members, here Scalr itself.
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer says whether this wrapper now owns the
        /// given reference or must leave it to the caller.
        /// </summary>
        protected Scalr (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Creates a new Java instance through the Java no-argument constructor, whose JNI
        /// signature is "()V".
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe Scalr () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // The handle can already be set when the Java side created the object first and is
            // attaching this wrapper; making a second Java instance here would pair the wrapper
            // with the wrong object.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // GetType() is passed rather than typeof(Scalr), so a managed subclass is created
                // as its own Java type and not as a plain Scalr.
                global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                // The handle must be stored before the constructor finishes so that
                // FinishCreateInstance runs against this wrapper; TransferLocalRef hands ownership
                // of the new reference to it.
                SetHandle (o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Forwards to the Java static method and wraps the enum value it returns; the signature
        /// (IIF) means two ints then a float.
        /// </summary>
        [global::Android.Runtime.Register ("determineScalingMethod", "(IIF)Lorg/imgscalr/Scalr$Method;", "")]
        protected static unsafe global::Org.Imgscalr.Scalr.Method DetermineScalingMethod (int targetWidth, int targetHeight, float ratio)
        {
            try {
                // The argument slots are filled in the order of the JNI signature; swapping width
                // and height here would swap them on the Java side without any error.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (targetWidth);
                __args [1] = new JniArgumentValue (targetHeight);
                __args [2] = new JniArgumentValue (ratio);
                global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("determineScalingMethod.(IIF)Lorg/imgscalr/Scalr$Method;", __args);
                // TransferLocalRef makes the wrapper own the returned reference, so it is not
                // deleted separately here.
                return global::Java.Lang.Object.GetObject<global::Org.Imgscalr.Scalr.Method> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Forwards a message and optional arguments to the Java static log method; because of the
        /// params keyword, a caller passing no arguments sends an empty array.
        /// </summary>
        [global::Android.Runtime.Register ("log", "(ILjava/lang/String;[Ljava/lang/Object;)V", "")]
        protected static unsafe void Log (int depth, string message, params global::Java.Lang.Object[] @params)
        {
            // Both conversions happen before the try block, so the finally block below only ever
            // sees references that were actually created.
            IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
            IntPtr native_params = global::Android.Runtime.JNIEnv.NewArray (@params);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (depth);
                __args [1] = new JniArgumentValue (native_message);
                __args [2] = new JniArgumentValue (native_params);
                _members.StaticMethods.InvokeVoidMethod ("log.(ILjava/lang/String;[Ljava/lang/Object;)V", __args);
            } finally {
                // The message reference is released even if the Java call throws.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
                // When params is null nothing is copied back or released.
                if (@params != null) {
                    // Copies the Java array's contents back into the managed array before the
                    // local reference is dropped, so changes made on the Java side are visible to
                    // the caller.
                    global::Android.Runtime.JNIEnv.CopyArray (native_params, @params);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_params);
                }
                // Keeps the managed array and its element wrappers reachable until the native call
                // and the copy-back have finished.
                GC.KeepAlive (@params);
            }
        }

        /// <summary>
        /// Looked up by every member above; the first argument is the Java class name in slash
        /// form, and this class's own type is recorded as the managed peer.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("org/imgscalr/Scalr", typeof (Scalr));

        /// <summary>
        /// Wraps the Java enum nested in Scalr (the $ in the name marks a nested class);
        /// DetermineScalingMethod returns values of this type.
        /// </summary>
        [global::Android.Runtime.Register ("org/imgscalr/Scalr$Method", DoNotGenerateAcw=true)]
        public sealed class Method : global::Java.Lang.Enum {
            [global::Android.Runtime.Register ("AUTOMATIC")]
            public static global::Org.Imgscalr.Scalr.Method Automatic {
                get {
                    // Each read fetches the Java static field again and wraps it; the key pairs
                    // the constant name with its type descriptor, L...; naming the enum class.
                    return global::Java.Lang.Object.GetObject<global::Org.Imgscalr.Scalr.Method> (_members.StaticFields.GetObjectValue ("AUTOMATIC.Lorg/imgscalr/Scalr$Method;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                }
            }

            [global::Android.Runtime.Register ("BALANCED")]
            public static global::Org.Imgscalr.Scalr.Method Balanced {
                get {
                    // Same pattern as Automatic, reading the BALANCED field.
                    return global::Java.Lang.Object.GetObject<global::Org.Imgscalr.Scalr.Method> (_members.StaticFields.GetObjectValue ("BALANCED.Lorg/imgscalr/Scalr$Method;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                }
            }

            [global::Android.Runtime.Register ("QUALITY")]
            public static global::Org.Imgscalr.Scalr.Method Quality {
                get {
                    // Same pattern, reading the QUALITY field.
                    return global::Java.Lang.Object.GetObject<global::Org.Imgscalr.Scalr.Method> (_members.StaticFields.GetObjectValue ("QUALITY.Lorg/imgscalr/Scalr$Method;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                }
            }

            [global::Android.Runtime.Register ("SPEED")]
            public static global::Org.Imgscalr.Scalr.Method Speed {
                get {
                    // Same pattern, reading the SPEED field.
                    return global::Java.Lang.Object.GetObject<global::Org.Imgscalr.Scalr.Method> (_members.StaticFields.GetObjectValue ("SPEED.Lorg/imgscalr/Scalr$Method;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                }
            }

            [global::Android.Runtime.Register ("ULTRA_QUALITY")]
            public static global::Org.Imgscalr.Scalr.Method UltraQuality {
                get {
                    // The Java constant name keeps its underscore, so this is the value a ValueOf
                    // call with "ULTRA_QUALITY" would name, not "UltraQuality".
                    return global::Java.Lang.Object.GetObject<global::Org.Imgscalr.Scalr.Method> (_members.StaticFields.GetObjectValue ("ULTRA_QUALITY.Lorg/imgscalr/Scalr$Method;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Java class handle for this nested enum, taken from its own _members rather than the
            /// outer class's.
            /// </summary>
            internal static new IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                // Returns this enum's lookup table, so base routines resolve members on
                // org/imgscalr/Scalr$Method.
                get { return _members; }
            }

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
            /// Internal, so code outside this assembly gets instances only through the static
            /// properties and methods, never by constructing one.
            /// </summary>
            internal Method (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

            /// <summary>
            /// Looks up a constant by its Java name, for example ValueOf("QUALITY") gives the same
            /// constant as Quality. The name is matched against Java constant names such as
            /// "ULTRA_QUALITY", and a name that does not match surfaces as an exception from the
            /// Java valueOf method.
            /// </summary>
            [global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lorg/imgscalr/Scalr$Method;", "")]
            public static unsafe global::Org.Imgscalr.Scalr.Method ValueOf (string name)
            {
                // The Java string is made before the try block so the finally block can always
                // release it, whether or not the lookup throws.
                IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_name);
                    global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lorg/imgscalr/Scalr$Method;", __args);
                    return global::Java.Lang.Object.GetObject<global::Org.Imgscalr.Scalr.Method> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
                }
            }

            /// <summary>
            /// Returns every constant as a managed array, in the Java enum's declaration order,
            /// which need not match the order of the properties above.
            /// </summary>
            [global::Android.Runtime.Register ("values", "()[Lorg/imgscalr/Scalr$Method;", "")]
            public static unsafe global::Org.Imgscalr.Scalr.Method[] Values ()
            {
                try {
                    global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("values.()[Lorg/imgscalr/Scalr$Method;", null);
                    // GetArray turns the Java array into managed wrappers of type Method;
                    // TransferLocalRef lets it take over the array reference.
                    return (global::Org.Imgscalr.Scalr.Method[]) global::Android.Runtime.JNIEnv.GetArray (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Org.Imgscalr.Scalr.Method));
                } finally {
                }
            }

            /// <summary>
            /// Bound to the nested class name org/imgscalr/Scalr$Method; this field is separate
            /// from the outer Scalr._members.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("org/imgscalr/Scalr$Method", typeof (Method));
        }

        /// <summary>
        /// Wraps a second nested Java enum of Scalr with four constants; its members follow the
        /// same JNI pattern as Method.
        /// </summary>
        [global::Android.Runtime.Register ("org/imgscalr/Scalr$Mode", DoNotGenerateAcw=true)]
        public sealed class Mode : global::Java.Lang.Enum {
            [global::Android.Runtime.Register ("AUTOMATIC")]
            public static global::Org.Imgscalr.Scalr.Mode Automatic {
                get {
                    // Reads the AUTOMATIC field of Scalr$Mode; it is a different object from
                    // Method.Automatic, even though both have the same name.
                    return global::Java.Lang.Object.GetObject<global::Org.Imgscalr.Scalr.Mode> (_members.StaticFields.GetObjectValue ("AUTOMATIC.Lorg/imgscalr/Scalr$Mode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                }
            }

            [global::Android.Runtime.Register ("FIT_EXACT")]
            public static global::Org.Imgscalr.Scalr.Mode FitExact {
                get {
                    // Same pattern, reading FIT_EXACT.
                    return global::Java.Lang.Object.GetObject<global::Org.Imgscalr.Scalr.Mode> (_members.StaticFields.GetObjectValue ("FIT_EXACT.Lorg/imgscalr/Scalr$Mode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                }
            }

            [global::Android.Runtime.Register ("FIT_TO_HEIGHT")]
            public static global::Org.Imgscalr.Scalr.Mode FitToHeight {
                get {
                    // Same pattern, reading FIT_TO_HEIGHT.
                    return global::Java.Lang.Object.GetObject<global::Org.Imgscalr.Scalr.Mode> (_members.StaticFields.GetObjectValue ("FIT_TO_HEIGHT.Lorg/imgscalr/Scalr$Mode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                }
            }

            [global::Android.Runtime.Register ("FIT_TO_WIDTH")]
            public static global::Org.Imgscalr.Scalr.Mode FitToWidth {
                get {
                    // Same pattern, reading FIT_TO_WIDTH.
                    return global::Java.Lang.Object.GetObject<global::Org.Imgscalr.Scalr.Mode> (_members.StaticFields.GetObjectValue ("FIT_TO_WIDTH.Lorg/imgscalr/Scalr$Mode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Java class handle for Scalr$Mode.
            /// </summary>
            internal static new IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                // Returns Mode's own lookup table.
                get { return _members; }
            }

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
            /// Internal, so Mode values come only from the properties, ValueOf and Values.
            /// </summary>
            internal Mode (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

            [global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lorg/imgscalr/Scalr$Mode;", "")]
            public static unsafe global::Org.Imgscalr.Scalr.Mode ValueOf (string name)
            {
                IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_name);
                    global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lorg/imgscalr/Scalr$Mode;", __args);
                    return global::Java.Lang.Object.GetObject<global::Org.Imgscalr.Scalr.Mode> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Released whether the lookup succeeds or throws.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
                }
            }

            [global::Android.Runtime.Register ("values", "()[Lorg/imgscalr/Scalr$Mode;", "")]
            public static unsafe global::Org.Imgscalr.Scalr.Mode[] Values ()
            {
                try {
                    global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("values.()[Lorg/imgscalr/Scalr$Mode;", null);
                    return (global::Org.Imgscalr.Scalr.Mode[]) global::Android.Runtime.JNIEnv.GetArray (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Org.Imgscalr.Scalr.Mode));
                } finally {
                }
            }

            /// <summary>
            /// Bound to org/imgscalr/Scalr$Mode.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("org/imgscalr/Scalr$Mode", typeof (Mode));
        }

        /// <summary>
        /// Wraps a third nested Java enum of Scalr with five constants, using the same JNI pattern
        /// as the other two.
        /// </summary>
        [global::Android.Runtime.Register ("org/imgscalr/Scalr$Rotation", DoNotGenerateAcw=true)]
        public sealed class Rotation : global::Java.Lang.Enum {
            [global::Android.Runtime.Register ("CW_180")]
            public static global::Org.Imgscalr.Scalr.Rotation Cw180 {
                get {
                    // Reads the CW_180 field of Scalr$Rotation.
                    return global::Java.Lang.Object.GetObject<global::Org.Imgscalr.Scalr.Rotation> (_members.StaticFields.GetObjectValue ("CW_180.Lorg/imgscalr/Scalr$Rotation;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                }
            }

            [global::Android.Runtime.Register ("CW_270")]
            public static global::Org.Imgscalr.Scalr.Rotation Cw270 {
                get {
                    // Same pattern, reading CW_270.
                    return global::Java.Lang.Object.GetObject<global::Org.Imgscalr.Scalr.Rotation> (_members.StaticFields.GetObjectValue ("CW_270.Lorg/imgscalr/Scalr$Rotation;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                }
            }

            [global::Android.Runtime.Register ("CW_90")]
            public static global::Org.Imgscalr.Scalr.Rotation Cw90 {
                get {
                    // Same pattern, reading CW_90.
                    return global::Java.Lang.Object.GetObject<global::Org.Imgscalr.Scalr.Rotation> (_members.StaticFields.GetObjectValue ("CW_90.Lorg/imgscalr/Scalr$Rotation;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                }
            }

            [global::Android.Runtime.Register ("FLIP_HORZ")]
            public static global::Org.Imgscalr.Scalr.Rotation FlipHorz {
                get {
                    // Same pattern, reading FLIP_HORZ.
                    return global::Java.Lang.Object.GetObject<global::Org.Imgscalr.Scalr.Rotation> (_members.StaticFields.GetObjectValue ("FLIP_HORZ.Lorg/imgscalr/Scalr$Rotation;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                }
            }

            [global::Android.Runtime.Register ("FLIP_VERT")]
            public static global::Org.Imgscalr.Scalr.Rotation FlipVert {
                get {
                    // Same pattern, reading FLIP_VERT.
                    return global::Java.Lang.Object.GetObject<global::Org.Imgscalr.Scalr.Rotation> (_members.StaticFields.GetObjectValue ("FLIP_VERT.Lorg/imgscalr/Scalr$Rotation;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Java class handle for Scalr$Rotation.
            /// </summary>
            internal static new IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                // Returns Rotation's own lookup table.
                get { return _members; }
            }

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
            /// Internal, so Rotation values come only from the properties, ValueOf and Values.
            /// </summary>
            internal Rotation (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

            [global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lorg/imgscalr/Scalr$Rotation;", "")]
            public static unsafe global::Org.Imgscalr.Scalr.Rotation ValueOf (string name)
            {
                IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_name);
                    global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lorg/imgscalr/Scalr$Rotation;", __args);
                    return global::Java.Lang.Object.GetObject<global::Org.Imgscalr.Scalr.Rotation> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Released whether the lookup succeeds or throws.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
                }
            }

            [global::Android.Runtime.Register ("values", "()[Lorg/imgscalr/Scalr$Rotation;", "")]
            public static unsafe global::Org.Imgscalr.Scalr.Rotation[] Values ()
            {
                try {
                    global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("values.()[Lorg/imgscalr/Scalr$Rotation;", null);
                    return (global::Org.Imgscalr.Scalr.Rotation[]) global::Android.Runtime.JNIEnv.GetArray (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Org.Imgscalr.Scalr.Rotation));
                } finally {
                }
            }

            /// <summary>
            /// Bound to org/imgscalr/Scalr$Rotation, the last of the three nested enum bindings.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("org/imgscalr/Scalr$Rotation", typeof (Rotation));
        }
    }
}

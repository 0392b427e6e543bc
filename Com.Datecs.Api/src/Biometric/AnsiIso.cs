/*
 * Exposes a Java biometric record object to C# as read-only properties and byte-array getters,
 * each forwarding to the Java method of the same name over JNI. Every member has two paths. A
 * managed call goes through the shared _members table, which looks up and invokes the Java method
 * by a "name.signature" key. A Java call into a managed subclass override goes through a connector
 * method named in the Register attribute. That connector lazily builds and caches a delegate to a
 * static n_ callback, which finds the managed peer and reads the property. All wrappers share the
 * single static _members instance, keyed to the Java class name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Datecs.Api.Biometric {
    /// <summary>
    /// Ties this type to the Java class "com/datecs/api/biometric/AnsiIso". DoNotGenerateAcw = true
    /// means no Java callable wrapper is emitted for this type itself, because the Java class
    /// already exists and is only being wrapped.
    /// </summary>
    [global::Android.Runtime.Register("com/datecs/api/biometric/AnsiIso", DoNotGenerateAcw = true)]
    public class AnsiIso : global::Java.Lang.Object {
        /// <summary>
        /// Hides the base member with new so that code referring to AnsiIso.class_ref gets this
        /// class's JNI class handle. The handle comes from the peer type held in _members rather
        /// than from a separate lookup.
        /// </summary>
        internal static new nint class_ref {
			get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns the shared _members table. The Java.Lang.Object base uses it for member lookup
        /// on this instance, so every instance resolves methods against the same cached IDs.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// The base class compares against ThresholdClass and ThresholdType to decide between
        /// virtual and non-virtual JNI dispatch. Both come from _members, so they always describe
        /// AnsiIso itself and not a subclass.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override nint ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// When the runtime type of this is exactly AnsiIso, calls are dispatched virtually. When
        /// it is a managed subclass, the Java implementation is called non-virtually, so a subclass
        /// override that calls base reaches Java instead of looping back into itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object from its raw JNI reference. The transfer argument tells
        /// the base whether this wrapper takes ownership of that reference or only borrows it. No
        /// other constructor is declared here, so instances come from Java or from subclasses
        /// chaining to this one.
        /// </summary>
        protected AnsiIso (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Caches the JNI-callable delegate for getCaptureDeviceIDAsHexString. It stays null until
        /// the connector below first runs and is then reused for the life of the process.
        /// </summary>
        static Delegate cb_getCaptureDeviceIDAsHexString;
        /// <summary>
        /// Connector named in the Register attribute below; the runtime calls it when a managed
        /// subclass overrides the property and Java needs a native entry point. CreateDelegate
        /// wraps n_GetCaptureDeviceIDAsHexString so that managed exceptions are handled at the JNI
        /// boundary. The signature Func&lt;IntPtr, IntPtr, IntPtr&gt; matches (env, this) returning
        /// an object reference.
        /// </summary>
        static Delegate GetGetCaptureDeviceIDAsHexStringHandler ()
        {
            if (cb_getCaptureDeviceIDAsHexString == null)
                cb_getCaptureDeviceIDAsHexString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCaptureDeviceIDAsHexString);
            return cb_getCaptureDeviceIDAsHexString;
        }

        /// <summary>
        /// Entry point for Java calls. GetObject with DoNotTransfer finds or creates the managed
        /// peer for the Java this without taking ownership of that borrowed reference. The callback
        /// then reads the property virtually, so an override runs. NewString turns the managed
        /// result into a new Java string handed back to Java.
        /// </summary>
        static IntPtr n_GetCaptureDeviceIDAsHexString (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.AnsiIso> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.CaptureDeviceIDAsHexString);
        }

        /// <summary>
        /// A Java-side override still reaches this getter through virtual dispatch, because the n_
        /// callback reads the managed property.
        /// </summary>
        public virtual unsafe global::System.String CaptureDeviceIDAsHexString {
            // The JNI signature ()Ljava/lang/String; must match the Java method exactly, and the
            // third argument names the connector above. A mismatch in either breaks binding of
            // overrides.
            [Register ("getCaptureDeviceIDAsHexString", "()Ljava/lang/String;", "GetGetCaptureDeviceIDAsHexStringHandler")]
            get {
                // The lookup key is the Java method name, a dot, then the same JNI signature as in
                // the Register attribute. The invocation returns a JNI local reference. GetString
                // with TransferLocalRef turns it into a managed string and releases that local
                // reference, so repeated reads do not pile up local references.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCaptureDeviceIDAsHexString.()Ljava/lang/String;", this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Caches the delegate for getCountOfViews. Same lazy pattern as every other cb_ field:
        /// null until first requested, then reused.
        /// </summary>
        static Delegate cb_getCountOfViews;
        /// <summary>
        /// The delegate type is Func&lt;IntPtr, IntPtr, int&gt; because the Java method returns a
        /// primitive int (signature ()I). No reference conversion is needed on the way back.
        /// </summary>
        static Delegate GetGetCountOfViewsHandler ()
        {
            if (cb_getCountOfViews == null)
                cb_getCountOfViews = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCountOfViews);
            return cb_getCountOfViews;
        }

        /// <summary>
        /// Returns the managed property value straight to Java. Being an int, it needs no NewString
        /// or NewArray wrapping, unlike the string and byte[] callbacks in this class.
        /// </summary>
        static int n_GetCountOfViews (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.AnsiIso> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.CountOfViews;
        }

        public virtual unsafe int CountOfViews {
            [Register ("getCountOfViews", "()I", "GetGetCountOfViewsHandler")]
            get {
                // InvokeVirtualInt32Method returns the Java int directly. No local reference is
                // created, so there is nothing to release, in contrast to the object-returning
                // getters.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getCountOfViews.()I", this, null);
            }
        }

        /// <summary>
        /// Delegate cache for getFingerDataBlockLength, filled on the first connector call.
        /// </summary>
        static Delegate cb_getFingerDataBlockLength;
        static Delegate GetGetFingerDataBlockLengthHandler ()
        {
            if (cb_getFingerDataBlockLength == null)
                cb_getFingerDataBlockLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFingerDataBlockLength);
            return cb_getFingerDataBlockLength;
        }

        /// <summary>
        /// Resolves the peer of the Java this (borrowed, not owned) and returns
        /// FingerDataBlockLength, which may be a subclass override.
        /// </summary>
        static int n_GetFingerDataBlockLength (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.AnsiIso> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.FingerDataBlockLength;
        }

        public virtual unsafe int FingerDataBlockLength {
            [Register ("getFingerDataBlockLength", "()I", "GetGetFingerDataBlockLengthHandler")]
            get {
                // Calls getFingerDataBlockLength with no arguments (null argument pointer) and
                // returns the Java int unchanged.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getFingerDataBlockLength.()I", this, null);
            }
        }

        /// <summary>
        /// Delegate cache for getFingerImageQuality.
        /// </summary>
        static Delegate cb_getFingerImageQuality;
        static Delegate GetGetFingerImageQualityHandler ()
        {
            if (cb_getFingerImageQuality == null)
                cb_getFingerImageQuality = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFingerImageQuality);
            return cb_getFingerImageQuality;
        }

        /// <summary>
        /// Java-to-managed path for getFingerImageQuality; the value comes from the managed
        /// property so overrides are honoured.
        /// </summary>
        static int n_GetFingerImageQuality (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.AnsiIso> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.FingerImageQuality;
        }

        public virtual unsafe int FingerImageQuality {
            [Register ("getFingerImageQuality", "()I", "GetGetFingerImageQualityHandler")]
            get {
                // Key "getFingerImageQuality.()I" must stay identical to the Register signature,
                // or the method lookup in _members fails when first called.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getFingerImageQuality.()I", this, null);
            }
        }

        /// <summary>
        /// Delegate cache for getFingerPosition.
        /// </summary>
        static Delegate cb_getFingerPosition;
        static Delegate GetGetFingerPositionHandler ()
        {
            if (cb_getFingerPosition == null)
                cb_getFingerPosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFingerPosition);
            return cb_getFingerPosition;
        }

        /// <summary>
        /// Reads FingerPosition on the managed peer of the Java caller and passes the int through
        /// unchanged.
        /// </summary>
        static int n_GetFingerPosition (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.AnsiIso> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.FingerPosition;
        }

        public virtual unsafe int FingerPosition {
            [Register ("getFingerPosition", "()I", "GetGetFingerPositionHandler")]
            get {
                // Returns whatever int the Java getFingerPosition yields; this wrapper neither
                // checks nor maps the value.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getFingerPosition.()I", this, null);
            }
        }

        /// <summary>
        /// Delegate cache for getFormatIdentifierAsString, one of the string-returning members and
        /// so typed to return IntPtr.
        /// </summary>
        static Delegate cb_getFormatIdentifierAsString;
        static Delegate GetGetFormatIdentifierAsStringHandler ()
        {
            if (cb_getFormatIdentifierAsString == null)
                cb_getFormatIdentifierAsString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFormatIdentifierAsString);
            return cb_getFormatIdentifierAsString;
        }

        /// <summary>
        /// Same string path as n_GetCaptureDeviceIDAsHexString: peer lookup without ownership
        /// transfer, a virtual property read, then NewString to build the Java string returned to
        /// the caller.
        /// </summary>
        static IntPtr n_GetFormatIdentifierAsString (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.AnsiIso> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.FormatIdentifierAsString);
        }

        public virtual unsafe global::System.String FormatIdentifierAsString {
            [Register ("getFormatIdentifierAsString", "()Ljava/lang/String;", "GetGetFormatIdentifierAsStringHandler")]
            get {
                // The local reference from the Java call is handed over to GetString with
                // TransferLocalRef, which converts it and releases it in a single step.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getFormatIdentifierAsString.()Ljava/lang/String;", this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for getHeaderAsHexString.
        /// </summary>
        static Delegate cb_getHeaderAsHexString;
        static Delegate GetGetHeaderAsHexStringHandler ()
        {
            if (cb_getHeaderAsHexString == null)
                cb_getHeaderAsHexString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHeaderAsHexString);
            return cb_getHeaderAsHexString;
        }

        /// <summary>
        /// Turns the managed HeaderAsHexString result into a new Java string for the Java caller.
        /// </summary>
        static IntPtr n_GetHeaderAsHexString (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.AnsiIso> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.HeaderAsHexString);
        }

        public virtual unsafe global::System.String HeaderAsHexString {
            [Register ("getHeaderAsHexString", "()Ljava/lang/String;", "GetGetHeaderAsHexStringHandler")]
            get {
                // Reads the Java string form of the header. The raw bytes are fetched separately
                // through GetHeader, which makes a different Java call.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getHeaderAsHexString.()Ljava/lang/String;", this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for getHorizontalLineLength.
        /// </summary>
        static Delegate cb_getHorizontalLineLength;
        static Delegate GetGetHorizontalLineLengthHandler ()
        {
            if (cb_getHorizontalLineLength == null)
                cb_getHorizontalLineLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHorizontalLineLength);
            return cb_getHorizontalLineLength;
        }

        /// <summary>
        /// Forwards HorizontalLineLength of the managed peer back to Java as an int.
        /// </summary>
        static int n_GetHorizontalLineLength (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.AnsiIso> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.HorizontalLineLength;
        }

        public virtual unsafe int HorizontalLineLength {
            [Register ("getHorizontalLineLength", "()I", "GetGetHorizontalLineLengthHandler")]
            get {
                // Plain int passthrough from getHorizontalLineLength.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getHorizontalLineLength.()I", this, null);
            }
        }

        /// <summary>
        /// Delegate cache for getImageAsquisionLevel; the name is kept as spelled because it must
        /// match the Java method name exactly.
        /// </summary>
        static Delegate cb_getImageAsquisionLevel;
        static Delegate GetGetImageAsquisionLevelHandler ()
        {
            if (cb_getImageAsquisionLevel == null)
                cb_getImageAsquisionLevel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetImageAsquisionLevel);
            return cb_getImageAsquisionLevel;
        }

        /// <summary>
        /// Java-to-managed path for ImageAsquisionLevel.
        /// </summary>
        static int n_GetImageAsquisionLevel (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.AnsiIso> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ImageAsquisionLevel;
        }

        public virtual unsafe int ImageAsquisionLevel {
            [Register ("getImageAsquisionLevel", "()I", "GetGetImageAsquisionLevelHandler")]
            get {
                // The key "getImageAsquisionLevel.()I" must keep this exact spelling to resolve
                // against the Java class.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getImageAsquisionLevel.()I", this, null);
            }
        }

        /// <summary>
        /// Delegate cache for getImageCompressionAlgorithm.
        /// </summary>
        static Delegate cb_getImageCompressionAlgorithm;
        static Delegate GetGetImageCompressionAlgorithmHandler ()
        {
            if (cb_getImageCompressionAlgorithm == null)
                cb_getImageCompressionAlgorithm = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetImageCompressionAlgorithm);
            return cb_getImageCompressionAlgorithm;
        }

        /// <summary>
        /// Returns ImageCompressionAlgorithm from the managed peer to Java.
        /// </summary>
        static int n_GetImageCompressionAlgorithm (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.AnsiIso> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ImageCompressionAlgorithm;
        }

        public virtual unsafe int ImageCompressionAlgorithm {
            [Register ("getImageCompressionAlgorithm", "()I", "GetGetImageCompressionAlgorithmHandler")]
            get {
                // Int passthrough; the result is returned exactly as Java produces it.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getImageCompressionAlgorithm.()I", this, null);
            }
        }

        /// <summary>
        /// Delegate cache for getImageResolutionHorz.
        /// </summary>
        static Delegate cb_getImageResolutionHorz;
        static Delegate GetGetImageResolutionHorzHandler ()
        {
            if (cb_getImageResolutionHorz == null)
                cb_getImageResolutionHorz = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetImageResolutionHorz);
            return cb_getImageResolutionHorz;
        }

        /// <summary>
        /// Java-to-managed path for ImageResolutionHorz.
        /// </summary>
        static int n_GetImageResolutionHorz (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.AnsiIso> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ImageResolutionHorz;
        }

        public virtual unsafe int ImageResolutionHorz {
            [Register ("getImageResolutionHorz", "()I", "GetGetImageResolutionHorzHandler")]
            get {
                // Calls getImageResolutionHorz, which is distinct from getScanResolutionHorz
                // further down; the two are separate Java methods.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getImageResolutionHorz.()I", this, null);
            }
        }

        /// <summary>
        /// Delegate cache for getImageResolutionVert.
        /// </summary>
        static Delegate cb_getImageResolutionVert;
        static Delegate GetGetImageResolutionVertHandler ()
        {
            if (cb_getImageResolutionVert == null)
                cb_getImageResolutionVert = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetImageResolutionVert);
            return cb_getImageResolutionVert;
        }

        /// <summary>
        /// Java-to-managed path for ImageResolutionVert.
        /// </summary>
        static int n_GetImageResolutionVert (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.AnsiIso> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ImageResolutionVert;
        }

        public virtual unsafe int ImageResolutionVert {
            [Register ("getImageResolutionVert", "()I", "GetGetImageResolutionVertHandler")]
            get {
                // Vertical counterpart of ImageResolutionHorz, fetched with its own JNI call.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getImageResolutionVert.()I", this, null);
            }
        }

        /// <summary>
        /// Delegate cache for getImpressionType.
        /// </summary>
        static Delegate cb_getImpressionType;
        static Delegate GetGetImpressionTypeHandler ()
        {
            if (cb_getImpressionType == null)
                cb_getImpressionType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetImpressionType);
            return cb_getImpressionType;
        }

        /// <summary>
        /// Returns ImpressionType of the managed peer to Java.
        /// </summary>
        static int n_GetImpressionType (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.AnsiIso> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ImpressionType;
        }

        public virtual unsafe int ImpressionType {
            [Register ("getImpressionType", "()I", "GetGetImpressionTypeHandler")]
            get {
                // Int passthrough from getImpressionType.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getImpressionType.()I", this, null);
            }
        }

        /// <summary>
        /// Delegate cache for getNumberOfFingers.
        /// </summary>
        static Delegate cb_getNumberOfFingers;
        static Delegate GetGetNumberOfFingersHandler ()
        {
            if (cb_getNumberOfFingers == null)
                cb_getNumberOfFingers = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetNumberOfFingers);
            return cb_getNumberOfFingers;
        }

        /// <summary>
        /// Java-to-managed path for NumberOfFingers.
        /// </summary>
        static int n_GetNumberOfFingers (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.AnsiIso> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.NumberOfFingers;
        }

        public virtual unsafe int NumberOfFingers {
            [Register ("getNumberOfFingers", "()I", "GetGetNumberOfFingersHandler")]
            get {
                // Each read makes a fresh JNI call; nothing is cached on the managed side between
                // reads.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getNumberOfFingers.()I", this, null);
            }
        }

        /// <summary>
        /// Delegate cache for getPixelDepth.
        /// </summary>
        static Delegate cb_getPixelDepth;
        static Delegate GetGetPixelDepthHandler ()
        {
            if (cb_getPixelDepth == null)
                cb_getPixelDepth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPixelDepth);
            return cb_getPixelDepth;
        }

        /// <summary>
        /// Returns PixelDepth of the managed peer to Java.
        /// </summary>
        static int n_GetPixelDepth (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.AnsiIso> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.PixelDepth;
        }

        public virtual unsafe int PixelDepth {
            [Register ("getPixelDepth", "()I", "GetGetPixelDepthHandler")]
            get {
                // Int passthrough from getPixelDepth.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getPixelDepth.()I", this, null);
            }
        }

        /// <summary>
        /// Delegate cache for getProductIdentifierAsHexString, a string-returning member.
        /// </summary>
        static Delegate cb_getProductIdentifierAsHexString;
        static Delegate GetGetProductIdentifierAsHexStringHandler ()
        {
            if (cb_getProductIdentifierAsHexString == null)
                cb_getProductIdentifierAsHexString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProductIdentifierAsHexString);
            return cb_getProductIdentifierAsHexString;
        }

        /// <summary>
        /// Builds a Java string from the managed ProductIdentifierAsHexString for the Java caller.
        /// </summary>
        static IntPtr n_GetProductIdentifierAsHexString (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.AnsiIso> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ProductIdentifierAsHexString);
        }

        public virtual unsafe global::System.String ProductIdentifierAsHexString {
            [Register ("getProductIdentifierAsHexString", "()Ljava/lang/String;", "GetGetProductIdentifierAsHexStringHandler")]
            get {
                // The local reference is released by GetString through TransferLocalRef. The raw
                // bytes come from GetProductIdentifier instead.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getProductIdentifierAsHexString.()Ljava/lang/String;", this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for getRecordLength.
        /// </summary>
        static Delegate cb_getRecordLength;
        static Delegate GetGetRecordLengthHandler ()
        {
            if (cb_getRecordLength == null)
                cb_getRecordLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRecordLength);
            return cb_getRecordLength;
        }

        /// <summary>
        /// Java-to-managed path for RecordLength.
        /// </summary>
        static int n_GetRecordLength (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.AnsiIso> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.RecordLength;
        }

        public virtual unsafe int RecordLength {
            [Register ("getRecordLength", "()I", "GetGetRecordLengthHandler")]
            get {
                // Int passthrough from getRecordLength.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getRecordLength.()I", this, null);
            }
        }

        /// <summary>
        /// Delegate cache for getScaleUnits.
        /// </summary>
        static Delegate cb_getScaleUnits;
        static Delegate GetGetScaleUnitsHandler ()
        {
            if (cb_getScaleUnits == null)
                cb_getScaleUnits = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetScaleUnits);
            return cb_getScaleUnits;
        }

        /// <summary>
        /// Returns ScaleUnits of the managed peer to Java.
        /// </summary>
        static int n_GetScaleUnits (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.AnsiIso> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ScaleUnits;
        }

        public virtual unsafe int ScaleUnits {
            [Register ("getScaleUnits", "()I", "GetGetScaleUnitsHandler")]
            get {
                // Int passthrough from getScaleUnits.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getScaleUnits.()I", this, null);
            }
        }

        /// <summary>
        /// Delegate cache for getScanResolutionHorz.
        /// </summary>
        static Delegate cb_getScanResolutionHorz;
        static Delegate GetGetScanResolutionHorzHandler ()
        {
            if (cb_getScanResolutionHorz == null)
                cb_getScanResolutionHorz = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetScanResolutionHorz);
            return cb_getScanResolutionHorz;
        }

        /// <summary>
        /// Java-to-managed path for ScanResolutionHorz.
        /// </summary>
        static int n_GetScanResolutionHorz (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.AnsiIso> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ScanResolutionHorz;
        }

        public virtual unsafe int ScanResolutionHorz {
            [Register ("getScanResolutionHorz", "()I", "GetGetScanResolutionHorzHandler")]
            get {
                // A separate Java call from ImageResolutionHorz, with its own lookup key.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getScanResolutionHorz.()I", this, null);
            }
        }

        /// <summary>
        /// Delegate cache for getScanResolutionVert.
        /// </summary>
        static Delegate cb_getScanResolutionVert;
        static Delegate GetGetScanResolutionVertHandler ()
        {
            if (cb_getScanResolutionVert == null)
                cb_getScanResolutionVert = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetScanResolutionVert);
            return cb_getScanResolutionVert;
        }

        /// <summary>
        /// Java-to-managed path for ScanResolutionVert.
        /// </summary>
        static int n_GetScanResolutionVert (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.AnsiIso> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ScanResolutionVert;
        }

        public virtual unsafe int ScanResolutionVert {
            [Register ("getScanResolutionVert", "()I", "GetGetScanResolutionVertHandler")]
            get {
                // Int passthrough from getScanResolutionVert.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getScanResolutionVert.()I", this, null);
            }
        }

        /// <summary>
        /// Delegate cache for getVersionNumberAsString.
        /// </summary>
        static Delegate cb_getVersionNumberAsString;
        static Delegate GetGetVersionNumberAsStringHandler ()
        {
            if (cb_getVersionNumberAsString == null)
                cb_getVersionNumberAsString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVersionNumberAsString);
            return cb_getVersionNumberAsString;
        }

        /// <summary>
        /// Converts the managed VersionNumberAsString into a Java string for the Java caller.
        /// </summary>
        static IntPtr n_GetVersionNumberAsString (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.AnsiIso> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.VersionNumberAsString);
        }

        public virtual unsafe global::System.String VersionNumberAsString {
            [Register ("getVersionNumberAsString", "()Ljava/lang/String;", "GetGetVersionNumberAsStringHandler")]
            get {
                // String form of the version; GetVersionNumber returns the byte form through its
                // own call.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getVersionNumberAsString.()Ljava/lang/String;", this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for getVerticalLineLength.
        /// </summary>
        static Delegate cb_getVerticalLineLength;
        static Delegate GetGetVerticalLineLengthHandler ()
        {
            if (cb_getVerticalLineLength == null)
                cb_getVerticalLineLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetVerticalLineLength);
            return cb_getVerticalLineLength;
        }

        /// <summary>
        /// Java-to-managed path for VerticalLineLength.
        /// </summary>
        static int n_GetVerticalLineLength (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.AnsiIso> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.VerticalLineLength;
        }

        public virtual unsafe int VerticalLineLength {
            [Register ("getVerticalLineLength", "()I", "GetGetVerticalLineLengthHandler")]
            get {
                // Int passthrough from getVerticalLineLength.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getVerticalLineLength.()I", this, null);
            }
        }

        /// <summary>
        /// Delegate cache for getViewNumber.
        /// </summary>
        static Delegate cb_getViewNumber;
        static Delegate GetGetViewNumberHandler ()
        {
            if (cb_getViewNumber == null)
                cb_getViewNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetViewNumber);
            return cb_getViewNumber;
        }

        /// <summary>
        /// Returns ViewNumber of the managed peer to Java.
        /// </summary>
        static int n_GetViewNumber (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.AnsiIso> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ViewNumber;
        }

        public virtual unsafe int ViewNumber {
            [Register ("getViewNumber", "()I", "GetGetViewNumberHandler")]
            get {
                // Int passthrough from getViewNumber, read separately from CountOfViews.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getViewNumber.()I", this, null);
            }
        }

        /// <summary>
        /// Delegate cache for getCaptureDeviceID, the first of the byte[]-returning members. These
        /// are exposed as methods, not properties.
        /// </summary>
        static Delegate cb_getCaptureDeviceID;
        /// <summary>
        /// Uses the same delegate shape as the string callbacks, since a Java byte[] also comes
        /// back as an object reference.
        /// </summary>
        static Delegate GetGetCaptureDeviceIDHandler ()
        {
            if (cb_getCaptureDeviceID == null)
                cb_getCaptureDeviceID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCaptureDeviceID);
            return cb_getCaptureDeviceID;
        }

        static IntPtr n_GetCaptureDeviceID (IntPtr jnienv, IntPtr native__this)
        {
            // Calls the managed GetCaptureDeviceID, which may be overridden, and uses NewArray to
            // build a Java byte[] from the managed array for the Java caller.
            return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.AnsiIso> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetCaptureDeviceID ());
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.biometric']/class[@name='AnsiIso']/method[@name='getCaptureDeviceID' and count(parameter)=0]"
        [Register ("getCaptureDeviceID", "()[B", "GetGetCaptureDeviceIDHandler")]
        public virtual unsafe byte[] GetCaptureDeviceID ()
        {
            // The JNI signature ()[B means a Java byte[] is returned. GetArray takes over the
            // local reference and uses typeof(byte) as the element type to produce the managed
            // byte[]. The cast to byte[] relies on that element type.
            return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCaptureDeviceID.()[B", this, null)!.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
        }

        /// <summary>
        /// Delegate cache for getData.
        /// </summary>
        static Delegate cb_getData;
        static Delegate GetGetDataHandler ()
        {
            if (cb_getData == null)
                cb_getData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetData);
            return cb_getData;
        }

        /// <summary>
        /// Java-to-managed path for GetData, returned to Java as a new byte array.
        /// </summary>
        static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.AnsiIso> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetData ());
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.biometric']/class[@name='AnsiIso']/method[@name='getData' and count(parameter)=0]"
        [Register ("getData", "()[B", "GetGetDataHandler")]
        public virtual unsafe byte[] GetData ()
        {
            // Fetches the byte[] from Java getData on every call, converting it and releasing the
            // local reference.
            return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getData.()[B", this, null)!.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
        }

        /// <summary>
        /// Delegate cache for getFormatIdentifier.
        /// </summary>
        static Delegate cb_getFormatIdentifier;
        static Delegate GetGetFormatIdentifierHandler ()
        {
            if (cb_getFormatIdentifier == null)
                cb_getFormatIdentifier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFormatIdentifier);
            return cb_getFormatIdentifier;
        }

        /// <summary>
        /// Java-to-managed path for GetFormatIdentifier.
        /// </summary>
        static IntPtr n_GetFormatIdentifier (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.AnsiIso> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetFormatIdentifier ());
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.biometric']/class[@name='AnsiIso']/method[@name='getFormatIdentifier' and count(parameter)=0]"
        [Register ("getFormatIdentifier", "()[B", "GetGetFormatIdentifierHandler")]
        public virtual unsafe byte[] GetFormatIdentifier ()
        {
            // Byte form of the format identifier, read through its own JNI call separate from
            // FormatIdentifierAsString.
            return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getFormatIdentifier.()[B", this, null)!.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
        }

        /// <summary>
        /// Delegate cache for getHeader.
        /// </summary>
        static Delegate cb_getHeader;
        static Delegate GetGetHeaderHandler ()
        {
            if (cb_getHeader == null)
                cb_getHeader = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHeader);
            return cb_getHeader;
        }

        /// <summary>
        /// Builds a Java byte[] from the managed GetHeader result.
        /// </summary>
        static IntPtr n_GetHeader (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.AnsiIso> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetHeader ());
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.biometric']/class[@name='AnsiIso']/method[@name='getHeader' and count(parameter)=0]"
        [Register ("getHeader", "()[B", "GetGetHeaderHandler")]
        public virtual unsafe byte[] GetHeader ()
        {
            // Raw header bytes from Java getHeader, converted with the same TransferLocalRef
            // handling as the other array getters.
            return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getHeader.()[B", this, null)!.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
        }

        /// <summary>
        /// Delegate cache for getImageData.
        /// </summary>
        static Delegate cb_getImageData;
        static Delegate GetGetImageDataHandler ()
        {
            if (cb_getImageData == null)
                cb_getImageData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetImageData);
            return cb_getImageData;
        }

        /// <summary>
        /// Java-to-managed path for GetImageData.
        /// </summary>
        static IntPtr n_GetImageData (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.AnsiIso> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetImageData ());
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.biometric']/class[@name='AnsiIso']/method[@name='getImageData' and count(parameter)=0]"
        [Register ("getImageData", "()[B", "GetGetImageDataHandler")]
        public virtual unsafe byte[] GetImageData ()
        {
            // Fetches the image bytes from Java getImageData and returns them as a managed byte[].
            return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getImageData.()[B", this, null)!.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
        }

        /// <summary>
        /// Delegate cache for getProductIdentifier.
        /// </summary>
        static Delegate cb_getProductIdentifier;
        static Delegate GetGetProductIdentifierHandler ()
        {
            if (cb_getProductIdentifier == null)
                cb_getProductIdentifier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProductIdentifier);
            return cb_getProductIdentifier;
        }

        /// <summary>
        /// Builds a Java byte[] from the managed GetProductIdentifier result.
        /// </summary>
        static IntPtr n_GetProductIdentifier (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.AnsiIso> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetProductIdentifier ());
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.biometric']/class[@name='AnsiIso']/method[@name='getProductIdentifier' and count(parameter)=0]"
        [Register ("getProductIdentifier", "()[B", "GetGetProductIdentifierHandler")]
        public virtual unsafe byte[] GetProductIdentifier ()
        {
            // Byte form of the product identifier.
            return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getProductIdentifier.()[B", this, null)!.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
        }

        /// <summary>
        /// Delegate cache for getVersionNumber.
        /// </summary>
        static Delegate cb_getVersionNumber;
        static Delegate GetGetVersionNumberHandler ()
        {
            if (cb_getVersionNumber == null)
                cb_getVersionNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVersionNumber);
            return cb_getVersionNumber;
        }

        /// <summary>
        /// Java-to-managed path for GetVersionNumber.
        /// </summary>
        static IntPtr n_GetVersionNumber (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.AnsiIso> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetVersionNumber ());
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.biometric']/class[@name='AnsiIso']/method[@name='getVersionNumber' and count(parameter)=0]"
        [Register ("getVersionNumber", "()[B", "GetGetVersionNumberHandler")]
        public virtual unsafe byte[] GetVersionNumber ()
        {
            // Byte form of the version, converted from the Java byte[] in the same way as the
            // other array getters.
            return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getVersionNumber.()[B", this, null)!.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
        }

        /// <summary>
        /// Shared member table for every wrapper above, built from the JNI class name and the
        /// managed type. It caches method IDs under the "name.signature" keys those wrappers pass
        /// in, and it also supplies class_ref, ThresholdClass and ThresholdType.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/datecs/api/biometric/AnsiIso", typeof (AnsiIso));
    }
}

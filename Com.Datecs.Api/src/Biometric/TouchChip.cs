/*
 * Exposes a Java fingerprint-chip class to managed code through JNI. Each public member forwards
 * its call to the Java method with the matching name and signature, converting strings and arrays
 * in both directions. The static n_ callbacks carry calls the other way when Java invokes a method
 * that a managed subclass overrides. Per-type state lives in a static JniPeerMembers (_members),
 * which holds the Java class and the cached method lookups. The nested Identity type wraps a
 * result object, and IImageReceiver with its invoker carries image-data callbacks. Subclasses must
 * implement the abstract Transmit, which Java reaches through n_Transmit_arrayB.
 */
using System;
using System.Runtime.Versioning;
using Android.App;
using Android.Runtime;
using Com.Datecs.Api.Biometric;
using Java.Interop;

namespace Com.Datecs.Api.Biometric {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.datecs.api.biometric']/class[@name='TouchChip']"
	[global::Android.Runtime.Register ("com/datecs/api/biometric/TouchChip", DoNotGenerateAcw=true)]
	public abstract class TouchChip : global::Java.Lang.Object {
		
		// Metadata.xml XPath field reference: path="//package[@name='com.datecs.api.biometric']/class[@name='TouchChip']/field[@name='IMAGE_COMPRESSION_NONE']"
		[Register ("IMAGE_COMPRESSION_NONE")]
		public const int ImageCompressionNone = (int) 0;
		
		// Metadata.xml XPath field reference: path="//package[@name='com.datecs.api.biometric']/class[@name='TouchChip']/field[@name='IMAGE_FORMAT_ANSI']"
		[Register ("IMAGE_FORMAT_ANSI")]
		public const int ImageFormatAnsi = (int) 0;
		
		// Metadata.xml XPath field reference: path="//package[@name='com.datecs.api.biometric']/class[@name='TouchChip']/field[@name='IMAGE_FORMAT_ISO']"
		[Register ("IMAGE_FORMAT_ISO")]
		public const int ImageFormatIso = (int) 1;
		
		// Metadata.xml XPath field reference: path="//package[@name='com.datecs.api.biometric']/class[@name='TouchChip']/field[@name='IMAGE_SIZE_LARGE']"
		[Register ("IMAGE_SIZE_LARGE")]
		public const int ImageSizeLarge = (int) 1;
		
		// Metadata.xml XPath field reference: path="//package[@name='com.datecs.api.biometric']/class[@name='TouchChip']/field[@name='IMAGE_SIZE_SMALL']"
		[Register ("IMAGE_SIZE_SMALL")]
		public const int ImageSizeSmall = (int) 0;
		
		// Metadata.xml XPath field reference: path="//package[@name='com.datecs.api.biometric']/class[@name='TouchChip']/field[@name='TEMPLATE_FORMAT_ANSI']"
		[Register ("TEMPLATE_FORMAT_ANSI")]
		public const int TemplateFormatAnsi = (int) 1;
		
		// Metadata.xml XPath field reference: path="//package[@name='com.datecs.api.biometric']/class[@name='TouchChip']/field[@name='TEMPLATE_FORMAT_ISO_FMC_C']"
		[Register ("TEMPLATE_FORMAT_ISO_FMC_C")]
		public const int TemplateFormatIsoFmcC = (int) 4;
		
		// Metadata.xml XPath field reference: path="//package[@name='com.datecs.api.biometric']/class[@name='TouchChip']/field[@name='TEMPLATE_FORMAT_ISO_FMC_N']"
		[Register ("TEMPLATE_FORMAT_ISO_FMC_N")]
		public const int TemplateFormatIsoFmcN = (int) 3;
		
		// Metadata.xml XPath field reference: path="//package[@name='com.datecs.api.biometric']/class[@name='TouchChip']/field[@name='TEMPLATE_FORMAT_ISO_FMR']"
		[Register ("TEMPLATE_FORMAT_ISO_FMR")]
		public const int TemplateFormatIsoFmr = (int) 2;
		
		// Metadata.xml XPath field reference: path="//package[@name='com.datecs.api.biometric']/class[@name='TouchChip']/field[@name='TEMPLATE_FORMAT_NATIVE']"
		[Register ("TEMPLATE_FORMAT_NATIVE")]
		public const int TemplateFormatNative = (int) 0;
		
		/// <summary>
		/// Returns the JNI handle of the Java class that _members resolved, the same value
		/// ThresholdClass reports.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Shared by every instance of this type and built once, when the class is first used. Each
		/// invocation below looks up its Java method through this object by a "name.signature" id,
		/// so the class path string must match the Java class exactly or those lookups fail.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Requirement of the underlying class library")]
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/datecs/api/biometric/TouchChip", typeof (TouchChip));

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Requirement of the underlying class library")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			// Hands the runtime this type's own member table, so instance calls resolve against
			// this Java class rather than the base Java.Lang.Object one.
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Requirement of the underlying class library")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// The Java class that this wrapper binds to directly, taken from the same peer table
			// as class_ref.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Requirement of the underlying class library")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The InvokeVirtual calls compare an instance's managed type with this type. For an
			// exact match they make a normal virtual Java call. For a managed subclass they call
			// this class's Java method non-virtually, so an override that calls base does not loop
			// back through Java into itself.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. transfer tells the base whether this peer takes
		/// over the incoming reference or only borrows it.
		/// </summary>
		protected TouchChip (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.datecs.api.biometric']/class[@name='TouchChip']/constructor[@name='TouchChip' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		protected unsafe TouchChip () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached to this peer. Returning
			// here avoids creating and binding a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() lets a managed subclass get a Java instance of its own registered
			// Java type rather than the abstract base class.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is attached before the Java constructor runs. If that constructor calls
			// back into overridden methods, the callbacks can then find this peer.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the no-argument Java constructor "()V" on the object allocated above.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.biometric']/class[@name='TouchChip']/method[@name='getLibraryInformation' and count(parameter)=0]"
		public virtual unsafe string LibraryInformation {
			// Links the getter to the Java method. It also names the handler the runtime uses when
			// Java calls an override of this property in a subclass.
			[Register ("getLibraryInformation", "()Ljava/lang/String;", "GetGetLibraryInformationHandler")]
			get {
				// The id is the Java method name, a dot, then its JNI signature: no arguments,
				// returning java.lang.String.
				const string __id = "getLibraryInformation.()Ljava/lang/String;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the returned Java string to a managed string and releases the local
				// reference. A null Java result becomes a null string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.biometric']/class[@name='TouchChip']/method[@name='checkIdentity' and count(parameter)=0]"
		[Register ("checkIdentity", "()Lcom/datecs/api/biometric/TouchChip$Identity;", "GetCheckIdentityHandler")]
		public virtual unsafe global::Com.Datecs.Api.Biometric.TouchChip.Identity CheckIdentity ()
		{
			// The signature's return type is the nested Java class TouchChip$Identity, which the
			// nested Identity type below wraps.
			const string __id = "checkIdentity.()Lcom/datecs/api/biometric/TouchChip$Identity;";
			
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Gives back the managed peer for the returned Java object and takes over its local
			// reference. A zero handle, meaning a Java null, yields null.
			return global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.TouchChip.Identity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.biometric']/class[@name='TouchChip']/method[@name='deleteIdentity' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("deleteIdentity", "(I)V", "GetDeleteIdentity_IHandler")]
		public virtual unsafe void DeleteIdentity (int slot)
		{
			const string __id = "deleteIdentity.(I)V";
			
			// One JNI argument slot is enough here. stackalloc keeps it on the stack for this call
			// only.
			var __args = stackalloc JniArgumentValue [1];
			// slot goes across as a plain Java int, with no conversion or range check on this
			// side.
			__args [0] = new JniArgumentValue (slot);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.biometric']/class[@name='TouchChip']/method[@name='enrolIdentity' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("enrolIdentity", "([B)I", "GetEnrolIdentity_arrayBHandler")]
		public virtual unsafe int EnrolIdentity (byte[] identity)
		{
			const string __id = "enrolIdentity.([B)I";
			
			// Copies the managed bytes into a new Java byte[] and returns a local reference to it.
			// A null array gives a zero handle, which Java receives as null.
			var native_identity = JNIEnv.NewArray (identity);
			// The cleanup in finally runs whether the Java call returns normally or throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_identity);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Java may change the contents of the array it received, so those bytes are copied
				// back into the caller's array. With a null argument no Java array was made, so
				// there is nothing to copy or free.
				if (identity != null) {
					JNIEnv.CopyArray (native_identity, identity);
					// The local reference is deleted only after the copy-back, because the copy
					// reads from it.
					JNIEnv.DeleteLocalRef (native_identity);
				}
				// Keeps the managed array reachable until the Java call and the copy-back are
				// done.
				GC.KeepAlive (identity);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.biometric']/class[@name='TouchChip']/method[@name='enrolIdentity' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("enrolIdentity", "(Ljava/lang/String;)I", "GetEnrolIdentity_Ljava_lang_String_Handler")]
		public virtual unsafe int EnrolIdentity (string identity)
		{
			const string __id = "enrolIdentity.(Ljava/lang/String;)I";
			
			// Makes a Java string from the managed one. Nothing is copied back afterwards because
			// strings cannot be changed in place.
			var native_identity = JNIEnv.NewString (identity);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_identity);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Frees the temporary Java string on every path, including when the Java method
				// throws.
				JNIEnv.DeleteLocalRef (native_identity);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.biometric']/class[@name='TouchChip']/method[@name='getIdentity' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='com.datecs.api.biometric.TouchChip.ImageReceiver']]"
		[Register ("getIdentity", "(IIILcom/datecs/api/biometric/TouchChip$ImageReceiver;)Lcom/datecs/api/biometric/AnsiIso;", "GetGetIdentity_IIILcom_datecs_api_biometric_TouchChip_ImageReceiver_Handler")]
		public virtual unsafe global::Com.Datecs.Api.Biometric.AnsiIso GetIdentity (int imageSize, int imageFormat, int imageCompression, global::Com.Datecs.Api.Biometric.TouchChip.IImageReceiver receiver)
		{
			// The signature takes three ints plus an ImageReceiver and returns an AnsiIso object.
			// The ImageSize*, ImageFormat* and ImageCompression* constants above share their names
			// with these int parameters.
			const string __id = "getIdentity.(IIILcom/datecs/api/biometric/TouchChip$ImageReceiver;)Lcom/datecs/api/biometric/AnsiIso;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (imageSize);
				__args [1] = new JniArgumentValue (imageFormat);
				__args [2] = new JniArgumentValue (imageCompression);
				// A null receiver is sent as a zero handle, which is Java null. Otherwise the cast
				// to Java.Lang.Object requires the receiver to be a Java-backed object; an
				// implementation that is not one throws InvalidCastException here.
				__args [3] = new JniArgumentValue ((receiver == null) ? IntPtr.Zero : ((global::Java.Lang.Object) receiver).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Takes over the returned local reference and yields the managed AnsiIso peer, or
				// null for a Java null.
				return global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.AnsiIso> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the receiver alive for the whole call, so its Java peer cannot be
				// collected while Java may still call OnDataReceived on it.
				GC.KeepAlive (receiver);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.biometric']/class[@name='TouchChip']/method[@name='getTemplate' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getTemplate", "(I)[B", "GetGetTemplate_IHandler")]
		public virtual unsafe byte[] GetTemplate (int format)
		{
			// The single int is a format selector. The TemplateFormat* constants above share the
			// name pattern.
			const string __id = "getTemplate.(I)[B";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (format);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Copies the returned Java byte[] into a new managed array and releases the local
			// reference. A Java null becomes null.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.biometric']/class[@name='TouchChip']/method[@name='getTemplate' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("getTemplate", "(II)[B", "GetGetTemplate_IIHandler")]
		public virtual unsafe byte[] GetTemplate (int format, int slot)
		{
			// Same as the one-argument overload, with a second int, slot, sent after format in
			// that order.
			const string __id = "getTemplate.(II)[B";
			
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (format);
			__args [1] = new JniArgumentValue (slot);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.biometric']/class[@name='TouchChip']/method[@name='listSlots' and count(parameter)=0]"
		[Register ("listSlots", "()[I", "GetListSlotsHandler")]
		public virtual unsafe int[] ListSlots ()
		{
			// Takes no arguments and returns a Java int[].
			const string __id = "listSlots.()[I";
			
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Converts the Java int[] into a managed int[], releasing the local reference. A Java
			// null becomes null.
			return (int[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.biometric']/class[@name='TouchChip']/method[@name='setTemplate' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte[]']]"
		[Register ("setTemplate", "(I[B)I", "GetSetTemplate_IarrayBHandler")]
		public virtual unsafe int SetTemplate (int format, byte[] data)
		{
			// Signature (I[B)I: format is sent first, then the byte array, and the Java method
			// returns an int.
			const string __id = "setTemplate.(I[B)I";
			
			// Null data gives a zero handle, so Java receives null for the array.
			var native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (format);
				__args [1] = new JniArgumentValue (native_data);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// As in EnrolIdentity, any changes Java made to the array are copied back before
				// the local reference is freed. Both steps are skipped for null.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				// Keeps data reachable until the Java call and the copy-back have both finished.
				GC.KeepAlive (data);
			}
		}
		
		/// <summary>
		/// This is the one abstract member, so every concrete subclass must implement it. Java
		/// reaches the managed implementation through n_Transmit_arrayB, and the handler name in
		/// this attribute points to GetTransmit_arrayBHandler.
		/// </summary>
		[Register ("transmit", "([B)[B", "GetTransmit_arrayBHandler")]
		protected abstract byte[] Transmit (byte[] p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.biometric']/class[@name='TouchChip']/method[@name='wipeIdentity' and count(parameter)=0]"
		[Register ("wipeIdentity", "()V", "GetWipeIdentityHandler")]
		public virtual unsafe void WipeIdentity ()
		{
			// Takes no arguments and returns nothing. Any Java exception thrown by the call
			// surfaces from here.
			const string __id = "wipeIdentity.()V";
			
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
		
		/// <summary>
		/// Caches the marshalling delegate, so the handler below builds it on first request and
		/// then returns the same object.
		/// </summary>
		static Delegate? cb_getLibraryInformation;
#pragma warning disable 0169
		/// <summary>
		/// Looked up by the name given in the Register attribute on LibraryInformation, when the
		/// runtime binds Java native methods for a managed subclass.
		/// </summary>
		static Delegate GetGetLibraryInformationHandler ()
		{
			if (cb_getLibraryInformation == null)
				cb_getLibraryInformation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLibraryInformation);
			return cb_getLibraryInformation;
		}

		/// <summary>
		/// Runs when Java calls getLibraryInformation on an object whose managed class overrides
		/// the property. DoNotTransfer is used because the reference to this belongs to the JNI
		/// caller.
		/// </summary>
		static IntPtr n_GetLibraryInformation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Datecs.Api.Biometric.TouchChip __this = global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.TouchChip> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands Java a new local string reference for the value returned by the managed
			// property.
			return JNIEnv.NewString (__this.LibraryInformation);
		}
#pragma warning restore 0169
		
		static Delegate? cb_checkIdentity;
#pragma warning disable 0169
		static Delegate GetCheckIdentityHandler ()
		{
			if (cb_checkIdentity == null)
				cb_checkIdentity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CheckIdentity);
			return cb_checkIdentity;
		}

		/// <summary>
		/// Java-to-managed entry for CheckIdentity overrides.
		/// </summary>
		static IntPtr n_CheckIdentity (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Datecs.Api.Biometric.TouchChip __this = global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.TouchChip> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Turns the managed result into a new local reference for Java. A null result goes
			// back as a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.CheckIdentity ());
		}
#pragma warning restore 0169
		
		static Delegate? cb_deleteIdentity_I;
#pragma warning disable 0169
		static Delegate GetDeleteIdentity_IHandler ()
		{
			if (cb_deleteIdentity_I == null)
				cb_deleteIdentity_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_DeleteIdentity_I);
			return cb_deleteIdentity_I;
		}

		/// <summary>
		/// Java-to-managed entry for DeleteIdentity. The int slot arrives already unboxed and is
		/// passed through unchanged.
		/// </summary>
		static void n_DeleteIdentity_I (IntPtr jnienv, IntPtr native__this, int slot)
		{
			global::Com.Datecs.Api.Biometric.TouchChip __this = global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.TouchChip> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DeleteIdentity (slot);
		}
#pragma warning restore 0169
		
		static Delegate? cb_enrolIdentity_arrayB;
#pragma warning disable 0169
		static Delegate GetEnrolIdentity_arrayBHandler ()
		{
			if (cb_enrolIdentity_arrayB == null)
				cb_enrolIdentity_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_EnrolIdentity_arrayB);
			return cb_enrolIdentity_arrayB;
		}

		/// <summary>
		/// Java-to-managed entry for the byte[] overload of EnrolIdentity.
		/// </summary>
		static int n_EnrolIdentity_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_identity)
		{
			global::Com.Datecs.Api.Biometric.TouchChip __this = global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.TouchChip> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java array into a managed array without taking over its reference. A Java
			// null becomes a null array.
			byte[] identity = (byte[]) JNIEnv.GetArray (native_identity, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.EnrolIdentity (identity);
			// Writes any bytes the override changed back into the caller's Java array, so Java
			// sees the same in-place changes it would from a Java implementation.
			if (identity != null)
				JNIEnv.CopyArray (identity, native_identity);
			return __ret;
		}
#pragma warning restore 0169
		
		static Delegate? cb_enrolIdentity_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetEnrolIdentity_Ljava_lang_String_Handler ()
		{
			if (cb_enrolIdentity_Ljava_lang_String_ == null)
				cb_enrolIdentity_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_EnrolIdentity_Ljava_lang_String_);
			return cb_enrolIdentity_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for the string overload of EnrolIdentity. The incoming reference
		/// is only read here, never released.
		/// </summary>
		static int n_EnrolIdentity_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_identity)
		{
			global::Com.Datecs.Api.Biometric.TouchChip __this = global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.TouchChip> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The null-forgiving operator only silences the compiler. A Java null still reaches
			// the override as null.
			string identity = JNIEnv.GetString (native_identity, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.EnrolIdentity (identity);
			return __ret;
		}
#pragma warning restore 0169
		
		static Delegate? cb_getIdentity_IIILcom_datecs_api_biometric_TouchChip_ImageReceiver_;
#pragma warning disable 0169
		static Delegate GetGetIdentity_IIILcom_datecs_api_biometric_TouchChip_ImageReceiver_Handler ()
		{
			if (cb_getIdentity_IIILcom_datecs_api_biometric_TouchChip_ImageReceiver_ == null)
				cb_getIdentity_IIILcom_datecs_api_biometric_TouchChip_ImageReceiver_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIIL_L) n_GetIdentity_IIILcom_datecs_api_biometric_TouchChip_ImageReceiver_);
			return cb_getIdentity_IIILcom_datecs_api_biometric_TouchChip_ImageReceiver_;
		}

		/// <summary>
		/// Java-to-managed entry for GetIdentity. native_receiver may be zero.
		/// </summary>
		static IntPtr n_GetIdentity_IIILcom_datecs_api_biometric_TouchChip_ImageReceiver_ (IntPtr jnienv, IntPtr native__this, int imageSize, int imageFormat, int imageCompression, IntPtr native_receiver)
		{
			global::Com.Datecs.Api.Biometric.TouchChip __this = global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.TouchChip> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Gives the existing managed receiver, or wraps the Java one through
			// IImageReceiverInvoker, or yields null for a Java null.
			global::Com.Datecs.Api.Biometric.TouchChip.IImageReceiver? receiver = global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.TouchChip.IImageReceiver> (native_receiver, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetIdentity (imageSize, imageFormat, imageCompression, receiver));
		}
#pragma warning restore 0169
		
		static Delegate? cb_getTemplate_I;
#pragma warning disable 0169
		static Delegate GetGetTemplate_IHandler ()
		{
			if (cb_getTemplate_I == null)
				cb_getTemplate_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetTemplate_I);
			return cb_getTemplate_I;
		}

		/// <summary>
		/// Java-to-managed entry for the one-argument GetTemplate.
		/// </summary>
		static IntPtr n_GetTemplate_I (IntPtr jnienv, IntPtr native__this, int format)
		{
			global::Com.Datecs.Api.Biometric.TouchChip __this = global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.TouchChip> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Builds a new Java byte[] from the managed result and returns its local reference. A
			// null result goes back as zero.
			return JNIEnv.NewArray (__this.GetTemplate (format));
		}
#pragma warning restore 0169
		
		static Delegate? cb_getTemplate_II;
#pragma warning disable 0169
		static Delegate GetGetTemplate_IIHandler ()
		{
			if (cb_getTemplate_II == null)
				cb_getTemplate_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_GetTemplate_II);
			return cb_getTemplate_II;
		}

		/// <summary>
		/// Java-to-managed entry for GetTemplate(format, slot). The arguments keep their Java
		/// order.
		/// </summary>
		static IntPtr n_GetTemplate_II (IntPtr jnienv, IntPtr native__this, int format, int slot)
		{
			global::Com.Datecs.Api.Biometric.TouchChip __this = global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.TouchChip> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetTemplate (format, slot));
		}
#pragma warning restore 0169
		
		static Delegate? cb_listSlots;
#pragma warning disable 0169
		static Delegate GetListSlotsHandler ()
		{
			if (cb_listSlots == null)
				cb_listSlots = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ListSlots);
			return cb_listSlots;
		}

		/// <summary>
		/// Java-to-managed entry for ListSlots. The managed int[] is copied into a new Java int[].
		/// </summary>
		static IntPtr n_ListSlots (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Datecs.Api.Biometric.TouchChip __this = global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.TouchChip> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.ListSlots ());
		}
#pragma warning restore 0169
		
		static Delegate? cb_setTemplate_IarrayB;
#pragma warning disable 0169
		static Delegate GetSetTemplate_IarrayBHandler ()
		{
			if (cb_setTemplate_IarrayB == null)
				cb_setTemplate_IarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_I) n_SetTemplate_IarrayB);
			return cb_setTemplate_IarrayB;
		}

		/// <summary>
		/// Java-to-managed entry for SetTemplate. It copies the array in, then copies it back out,
		/// in the same way as n_EnrolIdentity_arrayB.
		/// </summary>
		static int n_SetTemplate_IarrayB (IntPtr jnienv, IntPtr native__this, int format, IntPtr native_data)
		{
			global::Com.Datecs.Api.Biometric.TouchChip __this = global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.TouchChip> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.SetTemplate (format, data);
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return __ret;
		}
#pragma warning restore 0169
		
		static Delegate? cb_transmit_arrayB;
#pragma warning disable 0169
		static Delegate GetTransmit_arrayBHandler ()
		{
			if (cb_transmit_arrayB == null)
				cb_transmit_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Transmit_arrayB);
			return cb_transmit_arrayB;
		}

		/// <summary>
		/// This is how Java reaches a subclass's Transmit. It handles the argument and the result
		/// separately.
		/// </summary>
		static IntPtr n_Transmit_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Datecs.Api.Biometric.TouchChip __this = global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.TouchChip> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The response array is built from the override's return value before the request
			// bytes are copied back. Changes the override made to p0 and the bytes it returned
			// reach Java independently.
			var __ret = JNIEnv.NewArray (__this.Transmit (p0));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		static Delegate? cb_wipeIdentity;
#pragma warning disable 0169
		static Delegate GetWipeIdentityHandler ()
		{
			if (cb_wipeIdentity == null)
				cb_wipeIdentity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_WipeIdentity);
			return cb_wipeIdentity;
		}

		/// <summary>
		/// Java-to-managed entry for WipeIdentity overrides. It takes no arguments and returns
		/// nothing.
		/// </summary>
		static void n_WipeIdentity (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Datecs.Api.Biometric.TouchChip __this = global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.TouchChip> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.WipeIdentity ();
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath class reference: path="/api/package[@name='com.datecs.api.biometric']/class[@name='TouchChip.Identity']"
		[global::Android.Runtime.Register ("com/datecs/api/biometric/TouchChip$Identity", DoNotGenerateAcw=true)]
		public class Identity : global::Java.Lang.Object {
			/// <summary>
			/// Resolves to the Java class TouchChip$Identity, not the outer TouchChip. This is
			/// because this nested type has its own _members.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// A separate peer table for the nested Java class. Identity's method ids are looked up
			/// here, never through the outer class's table.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Requirement of the underlying class library")]
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/datecs/api/biometric/TouchChip$Identity", typeof (Identity));

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Requirement of the underlying class library")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				// Gives the runtime Identity's own member table for dispatching calls on this
				// peer.
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Requirement of the underlying class library")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// The Java class this wrapper binds to directly.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Requirement of the underlying class library")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// Used, as in the outer class, to choose between virtual and non-virtual Java
				// calls for managed subclasses of Identity.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only constructor wraps an existing Java reference. Identity objects therefore
			/// come from Java, as from CheckIdentity, and are not created from managed code.
			/// </summary>
			protected Identity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			
			/// <summary>
			/// Caches the callback delegate for Java calls to an overridden IdentityAsString.
			/// </summary>
			static Delegate? cb_getIdentityAsString;
#pragma warning disable 0169
			static Delegate GetGetIdentityAsStringHandler ()
			{
				if (cb_getIdentityAsString == null)
					cb_getIdentityAsString = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIdentityAsString);
				return cb_getIdentityAsString;
			}

			/// <summary>
			/// Java-to-managed entry that reads the managed IdentityAsString and returns it to Java
			/// as a new string reference.
			/// </summary>
			static IntPtr n_GetIdentityAsString (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Datecs.Api.Biometric.TouchChip.Identity __this = global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.TouchChip.Identity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.IdentityAsString);
			}
#pragma warning restore 0169
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.biometric']/class[@name='TouchChip.Identity']/method[@name='getIdentityAsString' and count(parameter)=0]"
			public virtual unsafe string IdentityAsString {
				// Links the getter to getIdentityAsString and to the handler that
				// GetGetIdentityAsStringHandler provides.
				[Register ("getIdentityAsString", "()Ljava/lang/String;", "GetGetIdentityAsStringHandler")]
				get {
					const string __id = "getIdentityAsString.()Ljava/lang/String;";
					
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Converts the Java string and frees its local reference. A Java null becomes
					// null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			
			/// <summary>
			/// Caches the callback delegate for Java calls to an overridden Slot.
			/// </summary>
			static Delegate? cb_getSlot;
#pragma warning disable 0169
			static Delegate GetGetSlotHandler ()
			{
				if (cb_getSlot == null)
					cb_getSlot = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSlot);
				return cb_getSlot;
			}

			/// <summary>
			/// Returns the managed Slot value to Java as a plain int.
			/// </summary>
			static int n_GetSlot (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Datecs.Api.Biometric.TouchChip.Identity __this = global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.TouchChip.Identity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.Slot;
			}
#pragma warning restore 0169
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.biometric']/class[@name='TouchChip.Identity']/method[@name='getSlot' and count(parameter)=0]"
			public virtual unsafe int Slot {
				[Register ("getSlot", "()I", "GetGetSlotHandler")]
				get {
					const string __id = "getSlot.()I";
					
					// Calls getSlot, which the signature "()I" shows takes nothing and returns an
					// int.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				}
			}
			
			/// <summary>
			/// Caches the callback delegate for Java calls to an overridden GetIdentity.
			/// </summary>
			static Delegate? cb_getIdentity;
#pragma warning disable 0169
			static Delegate GetGetIdentityHandler ()
			{
				if (cb_getIdentity == null)
					cb_getIdentity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIdentity);
				return cb_getIdentity;
			}

			/// <summary>
			/// Java-to-managed entry that returns the managed byte array to Java as a new Java
			/// byte[].
			/// </summary>
			static IntPtr n_GetIdentity (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Datecs.Api.Biometric.TouchChip.Identity __this = global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.TouchChip.Identity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewArray (__this.GetIdentity ());
			}
#pragma warning restore 0169
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.biometric']/class[@name='TouchChip.Identity']/method[@name='getIdentity' and count(parameter)=0]"
			[Register ("getIdentity", "()[B", "GetGetIdentityHandler")]
			public virtual unsafe byte[] GetIdentity ()
			{
				const string __id = "getIdentity.()[B";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the Java byte[] into a managed array and frees the local reference. A
				// Java null becomes null.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			}
			
		}
		
		/// <summary>
		/// Wraps a Java object that implements TouchChip$ImageReceiver when no managed
		/// implementation exists. The interface's Register attribute names this class for that
		/// purpose.
		/// </summary>
		[global::Android.Runtime.Register ("com/datecs/api/biometric/TouchChip$ImageReceiver", DoNotGenerateAcw=true)]
		internal class IImageReceiverInvoker : global::Java.Lang.Object, IImageReceiver {
			/// <summary>
			/// The peer table for the Java interface type. It is used for instance checks and
			/// threshold typing.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Requirement of the underlying class library")]
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/datecs/api/biometric/TouchChip$ImageReceiver", typeof (IImageReceiverInvoker));

			/// <summary>
			/// The interface's own Java class. Validate checks incoming objects against it.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Requirement of the underlying class library")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Requirement of the underlying class library")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Returns the concrete Java class of the wrapped object, held in the instance
				// field, rather than the interface class.
				get { return class_ref; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Requirement of the underlying class library")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// The managed type this invoker represents, taken from its peer table.
				get { return _members.ManagedPeerType; }
			}
			
			/// <summary>
			/// A global reference to the wrapped object's runtime Java class. It is created in the
			/// constructor, used to look up method ids, and released in Dispose.
			/// </summary>
			IntPtr class_ref;
			
			/// <summary>
			/// Hides the inherited GetObject, so callers get back an IImageReceiver for a handle
			/// instead of a plain Java object.
			/// </summary>
			public static new IImageReceiver GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IImageReceiver> (handle, transfer);
			}
			
			/// <summary>
			/// Runs before the base constructor stores the handle. An object that does not
			/// implement the interface is rejected with InvalidCastException, and the message names
			/// the actual Java class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.datecs.api.biometric.TouchChip.ImageReceiver"));
				return handle;
			}

			/// <summary>
			/// Releases the class reference before the base disposes the wrapped object.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				// Zeroing the field makes a second Dispose skip the delete, so the same global
				// reference is never freed twice.
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IImageReceiverInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer) {
				// GetObjectClass returns only a local reference, which would not stay valid after
				// this call.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				// Promotes the class to a global reference so it remains usable on later calls and
				// across threads, and then frees the local one.
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}
			
			/// <summary>
			/// Caches the delegate that Java uses to reach managed OnDataReceived implementations.
			/// </summary>
			static Delegate? cb_onDataReceived_IIarrayB;
#pragma warning disable 0169
			static Delegate GetOnDataReceived_IIarrayBHandler ()
			{
				if (cb_onDataReceived_IIarrayB == null)
					cb_onDataReceived_IIarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIL_V) n_OnDataReceived_IIarrayB);
				return cb_onDataReceived_IIarrayB;
			}

			/// <summary>
			/// Java-to-managed entry for a managed IImageReceiver. The two ints and the byte array
			/// are passed through in their Java order.
			/// </summary>
			static void n_OnDataReceived_IIarrayB (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
			{
				global::Com.Datecs.Api.Biometric.TouchChip.IImageReceiver __this = global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Biometric.TouchChip.IImageReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Copies the Java array into a managed one. A Java null becomes null.
				byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
				__this.OnDataReceived (p0, p1, p2);
				// Copies any changes the handler made back into the Java array, so the Java caller
				// sees them.
				if (p2 != null)
					JNIEnv.CopyArray (p2, native_p2);
			}
#pragma warning restore 0169
			/// <summary>
			/// The method id is looked up on the first call and reused after that, since it stays
			/// valid while class_ref holds the class.
			/// </summary>
			IntPtr id_onDataReceived_IIarrayB;
			public unsafe void OnDataReceived (int p0, int p1, byte[] p2)
			{
				// The lookup uses the concrete class held in class_ref, so the call below
				// dispatches to that object's own onDataReceived.
				if (id_onDataReceived_IIarrayB == IntPtr.Zero)
					id_onDataReceived_IIarrayB = JNIEnv.GetMethodID (class_ref, "onDataReceived", "(II[B)V");
				// Makes a Java copy of p2. A null p2 gives a zero handle, and Java receives null.
				IntPtr native_p2 = JNIEnv.NewArray (p2);
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);
				// Calls the Java implementation directly through JNI, with the JValue arguments in
				// signature order.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDataReceived_IIarrayB, __args);
				// Brings back any changes Java made to the array and then frees the temporary
				// reference. For a null array there is nothing to copy or free.
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
			}
			
		}
		
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.datecs.api.biometric']/interface[@name='TouchChip.ImageReceiver']"
		[Register ("com/datecs/api/biometric/TouchChip$ImageReceiver", "", "Com.Datecs.Api.Biometric.TouchChip/IImageReceiverInvoker")]
		public interface IImageReceiver : IJavaObject {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.biometric']/interface[@name='TouchChip.ImageReceiver']/method[@name='onDataReceived' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
			[Register ("onDataReceived", "(II[B)V", "GetOnDataReceived_IIarrayBHandler:Com.Datecs.Api.Biometric.TouchChip/IImageReceiverInvoker, RenteRio.Xamarin.Printing.Datecs")]
			void OnDataReceived (int p0, int p1, byte[] p2);
		}
		
	}
}

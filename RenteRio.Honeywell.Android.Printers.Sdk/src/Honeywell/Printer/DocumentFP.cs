/*
 * Lets C# code create and drive the Java DocumentFP class, and lets C# subclasses override its
 * methods. Each public member packs its arguments into JNI value slots and calls the Java method
 * with the same name through the shared _members table. It then frees any temporary Java strings
 * or arrays it made, and keeps the wrappers it passed alive until the call returns. Calls in the
 * other direction enter through the static n_ callbacks that the Register attributes reach through
 * their handler getters; each callback finds the managed peer with Self, converts the JNI
 * arguments and calls the virtual member. ColumnOffset, RowOffset and PrintQuantity are held only
 * in the Java object. Three nested enum wrappers supply the constants that several write methods
 * take.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Honeywell.Printer {

	/// <summary>
	/// DoNotGenerateAcw stops the build from emitting a Java callable wrapper for this type,
	/// because the Java class named here already exists in the bound library. A C# subclass of
	/// DocumentFP still gets its own wrapper, and that wrapper is how the n_ callbacks below are
	/// reached.
	/// </summary>
	[Register("honeywell/printer/DocumentFP", DoNotGenerateAcw = true)]
	public class DocumentFP : Document {

		/// <summary>
		/// JNI lookup table for the Java class. It resolves the class once and caches method IDs
		/// under the "name.signature" keys used throughout this file. Each nested enum keeps its
		/// own separate table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("honeywell/printer/DocumentFP", typeof(DocumentFP));

		/// <summary>
		/// Each cb_ field caches the marshalling delegate for one overridable member. Its handler
		/// getter creates the delegate on first request and returns the same one after that.
		/// Holding it in a static field keeps it from being collected while Java still holds the
		/// native entry point built from it.
		/// </summary>
		static Delegate cb_getColumnOffset;
		static Delegate cb_setColumnOffset_I;
		static Delegate cb_getPrintQuantity;
		static Delegate cb_setPrintQuantity_I;
		static Delegate cb_getRowOffset;
		static Delegate cb_setRowOffset_I;
		static Delegate cb_getDocumentData;
		static Delegate cb_installFile;
		static Delegate cb_installImage;
		static Delegate cb_printDocument;
		static Delegate cb_writeBarCode;
		static Delegate cb_writeBarCodeAztec;
		static Delegate cb_writeBarCodeDataMatrix;
		static Delegate cb_writeBarCodeDotCode;
		static Delegate cb_writeBarCodeGridMatrix;
		static Delegate cb_writeBarCodeHIBC;
		static Delegate cb_writeBarCodeISBT;
		static Delegate cb_writeBarCodeMaxiCode;
		static Delegate cb_writeBarCodeMicroPDF417;
		static Delegate cb_writeBarCodePDF417;
		static Delegate cb_writeBarCodeQRCode;
		static Delegate cb_writeBarCodeRss14;
		static Delegate cb_writeBarCodeRss14Composite;
		static Delegate cb_writeBarCodeRss14ES;
		static Delegate cb_writeBarCodeRss14ESComposite;
		static Delegate cb_writeBarCodeUSPS4CB;
		static Delegate cb_writeBox;
		static Delegate cb_writeCircle;
		static Delegate cb_writeGraphics;
		static Delegate cb_writeImageRaw;
		/// <summary>
		/// Kept apart from cb_writeImageRaw because the two WriteImageRaw overloads have different
		/// JNI signatures and need delegates of different shapes.
		/// </summary>
		static Delegate cb_writeImageRaw_Sized;
		static Delegate cb_writeImageStored;
		static Delegate cb_writeLine;
		/// <summary>
		/// The three writeText overloads (byte array, plain string, and string with parameters)
		/// each get their own cache field, for the same reason as the two image overloads.
		/// </summary>
		static Delegate cb_writeText_Bytes;
		static Delegate cb_writeText;
		static Delegate cb_writeText_Parameters;

		/// <summary>
		/// Raw JNI handle of the Java class. It is read from the peer table on each access rather
		/// than stored in this class.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the base runtime this class's lookup table, so member calls made through the base
		/// Java.Lang.Object code resolve against DocumentFP rather than Document.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle reported to the base runtime as this wrapper's threshold. Together with
		/// ThresholdType it lets the runtime tell whether an instance is exactly DocumentFP or a C#
		/// subclass of it.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type that matches the Java class. An instance whose GetType() differs from this
		/// is a C# subclass, and calls made through this wrapper then take the non-virtual path.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for example when Self or GetObject meets a
		/// DocumentFP handle that has no managed peer yet. transfer says whether this wrapper takes
		/// over the passed reference or leaves it with its current owner.
		/// </summary>
		protected DocumentFP(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
		}

		/// <summary>
		/// Creates a new Java DocumentFP through its no-argument constructor, whose JNI signature
		/// is "()V".
		/// </summary>
		[Register(".ctor", "()V", "")]
		public unsafe DocumentFP() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
			// A derived constructor or the runtime's activation path may already have bound a Java
			// object during base construction. In that case the constructor returns here, so no
			// second Java object is created.
			if (Handle != IntPtr.Zero)
				return;
			// GetType() is passed instead of typeof(DocumentFP) so that a C# subclass is created
			// as its own Java wrapper type. Java calls on that object can then reach the
			// subclass's overrides through the n_ callbacks.
			var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
			// Binds the new reference to this wrapper before the Java constructor finishes.
			// TransferLocalRef hands ownership of the local reference to the wrapper, which
			// replaces it with a reference it manages for its own lifetime.
			SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes the Java construction only after the peer is registered, so a Java
			// callback made during construction can already find this object through Self.
			_members.InstanceMethods.FinishCreateInstance("()V", this, null);
		}

		/// <summary>
		/// Gets the managed peer for the Java 'this' of a callback. DoNotTransfer is used because
		/// the reference belongs to the JNI call frame, and Java frees it when the callback
		/// returns.
		/// </summary>
		static DocumentFP Self(IntPtr jnienv, IntPtr native__this) {
			return Java.Lang.Object.GetObject<DocumentFP>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		}

		/// <summary>
		/// Same lookup for ParametersFP arguments. It does not take ownership of the reference,
		/// which stays with the calling Java frame.
		/// </summary>
		static ParametersFP ToParameters(IntPtr native_parameters) {
			return Java.Lang.Object.GetObject<ParametersFP>(native_parameters, JniHandleOwnership.DoNotTransfer);
		}

		/// <summary>
		/// Turns an optional wrapper into a JNI argument. Null becomes IntPtr.Zero, which Java
		/// receives as a null reference; any other value passes its current handle as is, so
		/// nothing is converted or copied.
		/// </summary>
		static IntPtr HandleOf(Java.Lang.Object value) {
			return value == null ? IntPtr.Zero : value.Handle;
		}

		// ColumnOffset

		static Delegate GetGetColumnOffsetHandler() {
			// Built on first request and reused afterwards. The Register attribute on the getter
			// names this method, so the runtime can fetch the delegate when it registers a C#
			// subclass that overrides ColumnOffset.
			if (cb_getColumnOffset == null)
				cb_getColumnOffset = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetColumnOffset));
			return cb_getColumnOffset;
		}

		/// <summary>
		/// Entered from Java for a C# subclass that overrides ColumnOffset. It goes through the
		/// virtual property, so the override supplies the int that Java receives.
		/// </summary>
		static int n_GetColumnOffset(IntPtr jnienv, IntPtr native__this) {
			return Self(jnienv, native__this).ColumnOffset;
		}

		/// <summary>
		/// Setter counterpart, cached separately because it takes one int argument and returns
		/// nothing.
		/// </summary>
		static Delegate GetSetColumnOffset_IHandler() {
			if (cb_setColumnOffset_I == null)
				cb_setColumnOffset_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetColumnOffset_I));
			return cb_setColumnOffset_I;
		}

		/// <summary>
		/// Java passes the new value as a plain int. There is no range check here, so negative or
		/// very large offsets reach the override unchanged.
		/// </summary>
		static void n_SetColumnOffset_I(IntPtr jnienv, IntPtr native__this, int columnOffset) {
			Self(jnienv, native__this).ColumnOffset = columnOffset;
		}

		/// <summary>
		/// Nothing is stored on the C# side; every get and set crosses into the Java object. Two
		/// reads can therefore differ if Java code changed the offset in between.
		/// </summary>
		public virtual unsafe int ColumnOffset {
			[Register("getColumnOffset", "()I", "GetGetColumnOffsetHandler")]
			get {
				// When 'this' is exactly DocumentFP, the Java method is called virtually. When
				// 'this' is a C# subclass, it is called non-virtually, so base.ColumnOffset inside
				// an override reaches the Java implementation instead of looping back through
				// n_GetColumnOffset.
				return _members.InstanceMethods.InvokeVirtualInt32Method("getColumnOffset.()I", this, null);
			}
			[Register("setColumnOffset", "(I)V", "GetSetColumnOffset_IHandler")]
			set {
				// One argument slot for the int. stackalloc keeps it in this call's frame, which
				// is enough because Java reads the arguments before the invoke returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(value);
				// The key is the Java method name, a dot and the JNI signature. It must match the
				// Java declaration exactly, or the method lookup fails at run time.
				_members.InstanceMethods.InvokeVirtualVoidMethod("setColumnOffset.(I)V", this, __args);
			}
		}

		// PrintQuantity

		static Delegate GetGetPrintQuantityHandler() {
			// Cached like the ColumnOffset handlers; it is reached only when a C# subclass
			// overrides PrintQuantity.
			if (cb_getPrintQuantity == null)
				cb_getPrintQuantity = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetPrintQuantity));
			return cb_getPrintQuantity;
		}

		/// <summary>
		/// Reads the count through the virtual property, so a subclass override decides what Java
		/// sees.
		/// </summary>
		static int n_GetPrintQuantity(IntPtr jnienv, IntPtr native__this) {
			return Self(jnienv, native__this).PrintQuantity;
		}

		/// <summary>
		/// Setter delegate, cached separately from the getter because it takes an int and returns
		/// nothing.
		/// </summary>
		static Delegate GetSetPrintQuantity_IHandler() {
			if (cb_setPrintQuantity_I == null)
				cb_setPrintQuantity_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetPrintQuantity_I));
			return cb_setPrintQuantity_I;
		}

		/// <summary>
		/// The count arrives as a raw int with no check in this layer. Zero or negative values are
		/// forwarded to the override unchanged.
		/// </summary>
		static void n_SetPrintQuantity_I(IntPtr jnienv, IntPtr native__this, int printQuantity) {
			Self(jnienv, native__this).PrintQuantity = printQuantity;
		}

		/// <summary>
		/// Held only in the Java object. Each read calls getPrintQuantity and each write calls
		/// setPrintQuantity, so the current Java value is always what a reader gets.
		/// </summary>
		public virtual unsafe int PrintQuantity {
			[Register("getPrintQuantity", "()I", "GetGetPrintQuantityHandler")]
			get {
				// Uses the same choice between virtual and non-virtual calls as ColumnOffset, so
				// base.PrintQuantity in an override reaches the Java getter.
				return _members.InstanceMethods.InvokeVirtualInt32Method("getPrintQuantity.()I", this, null);
			}
			[Register("setPrintQuantity", "(I)V", "GetSetPrintQuantity_IHandler")]
			set {
				// A single int slot, as for ColumnOffset. The value is passed without any
				// conversion.
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(value);
				_members.InstanceMethods.InvokeVirtualVoidMethod("setPrintQuantity.(I)V", this, __args);
			}
		}

		// RowOffset

		static Delegate GetGetRowOffsetHandler() {
			// Cached like the other offset handlers; it is used when a C# subclass overrides
			// RowOffset.
			if (cb_getRowOffset == null)
				cb_getRowOffset = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetRowOffset));
			return cb_getRowOffset;
		}

		/// <summary>
		/// Goes through the virtual property, so an overriding subclass supplies the row offset
		/// that Java reads.
		/// </summary>
		static int n_GetRowOffset(IntPtr jnienv, IntPtr native__this) {
			return Self(jnienv, native__this).RowOffset;
		}

		/// <summary>
		/// Setter delegate for RowOffset, created once and then reused.
		/// </summary>
		static Delegate GetSetRowOffset_IHandler() {
			if (cb_setRowOffset_I == null)
				cb_setRowOffset_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetRowOffset_I));
			return cb_setRowOffset_I;
		}

		/// <summary>
		/// The int is forwarded unchanged to the override; nothing here checks its range.
		/// </summary>
		static void n_SetRowOffset_I(IntPtr jnienv, IntPtr native__this, int rowOffset) {
			Self(jnienv, native__this).RowOffset = rowOffset;
		}

		/// <summary>
		/// Same arrangement as ColumnOffset: no managed copy exists, and each access is a JNI call
		/// into the Java object.
		/// </summary>
		public virtual unsafe int RowOffset {
			[Register("getRowOffset", "()I", "GetGetRowOffsetHandler")]
			get {
				// Takes the non-virtual path when 'this' is a subclass, so a base call from an
				// override does not recurse.
				return _members.InstanceMethods.InvokeVirtualInt32Method("getRowOffset.()I", this, null);
			}
			[Register("setRowOffset", "(I)V", "GetSetRowOffset_IHandler")]
			set {
				// One int slot holds the new row offset.
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(value);
				// The key must match the Java setter's name and its "(I)V" signature exactly.
				_members.InstanceMethods.InvokeVirtualVoidMethod("setRowOffset.(I)V", this, __args);
			}
		}

		// GetDocumentData

		static Delegate GetGetDocumentDataHandler() {
			// Cached delegate for the getDocumentData callback. Unlike the property callbacks, it
			// returns a JNI object reference rather than an int.
			if (cb_getDocumentData == null)
				cb_getDocumentData = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetDocumentData));
			return cb_getDocumentData;
		}

		static IntPtr n_GetDocumentData(IntPtr jnienv, IntPtr native__this) {
			// Copies the override's managed byte array into a new Java array and returns that
			// array's reference to Java. Because of the copy, later changes to the managed array
			// are not seen by Java.
			return JNIEnv.NewArray(Self(jnienv, native__this).GetDocumentData());
		}

		/// <summary>
		/// Overrides the Document base member, so a call made through a Document-typed variable
		/// holding a DocumentFP also reaches getDocumentData on this Java class.
		/// </summary>
		[Register("getDocumentData", "()[B", "GetGetDocumentDataHandler")]
		public override unsafe byte[] GetDocumentData() {
			// The Java method returns a byte[] reference, "()[B". The handle in the result is a
			// local reference owned by this call.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getDocumentData.()[B", this, null);
			// GetArray copies the Java bytes into a new managed array and, with TransferLocalRef,
			// releases the local reference. For example, a Java array of 3 bytes becomes a new
			// byte[3] with the same values, independent of the Java copy.
			return (byte[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
		}

		// InstallFile

		static Delegate GetInstallFile_Ljava_lang_String_Ljava_lang_String_Handler() {
			// Cached delegate for the installFile callback, which takes two strings.
			if (cb_installFile == null)
				cb_installFile = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_InstallFile_Ljava_lang_String_Ljava_lang_String_));
			return cb_installFile;
		}

		/// <summary>
		/// Both strings arrive as Java references owned by the call frame. They are copied into
		/// managed strings before the override runs.
		/// </summary>
		static void n_InstallFile_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_path, IntPtr native_name) {
			var __this = Self(jnienv, native__this);
			var path = JNIEnv.GetString(native_path, JniHandleOwnership.DoNotTransfer);
			var name = JNIEnv.GetString(native_name, JniHandleOwnership.DoNotTransfer);
			// Dispatches virtually, so a subclass override of InstallFile handles the call that
			// came from Java.
			__this.InstallFile(path, name);
		}

		/// <summary>
		/// Takes two Java strings and returns nothing. path comes first and name second, matching
		/// the slot order below.
		/// </summary>
		[Register("installFile", "(Ljava/lang/String;Ljava/lang/String;)V", "GetInstallFile_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void InstallFile(string path, string name) {
			// Each managed string is copied into a new Java string, whose local reference this
			// method owns and must free.
			IntPtr native_path = JNIEnv.NewString(path);
			IntPtr native_name = JNIEnv.NewString(name);
			// The try block starts only after both strings have been created, so the finally block
			// always has two references to release.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				// Slot 0 is path and slot 1 is name. Both are strings, so JNI would accept them
				// swapped without error; the order has to be kept by hand.
				__args[0] = new JniArgumentValue(native_path);
				__args[1] = new JniArgumentValue(native_name);
				_members.InstanceMethods.InvokeVirtualVoidMethod("installFile.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// The local references are released even if the Java method throws. Without this,
				// a loop calling InstallFile many times could fill the JNI local reference table.
				JNIEnv.DeleteLocalRef(native_path);
				JNIEnv.DeleteLocalRef(native_name);
			}
		}

		// InstallImage

		static Delegate GetInstallImage_Ljava_lang_String_Ljava_lang_String_Handler() {
			// Cached delegate for installImage, which has the same two-string shape as
			// installFile.
			if (cb_installImage == null)
				cb_installImage = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_InstallImage_Ljava_lang_String_Ljava_lang_String_));
			return cb_installImage;
		}

		/// <summary>
		/// Converts path and name exactly as the InstallFile callback does, then calls the virtual
		/// InstallImage.
		/// </summary>
		static void n_InstallImage_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_path, IntPtr native_name) {
			var __this = Self(jnienv, native__this);
			var path = JNIEnv.GetString(native_path, JniHandleOwnership.DoNotTransfer);
			var name = JNIEnv.GetString(native_name, JniHandleOwnership.DoNotTransfer);
			__this.InstallImage(path, name);
		}

		/// <summary>
		/// Same argument order and cleanup as InstallFile, but bound to the Java method
		/// installImage.
		/// </summary>
		[Register("installImage", "(Ljava/lang/String;Ljava/lang/String;)V", "GetInstallImage_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void InstallImage(string path, string name) {
			// Two new Java strings are created here and freed in the finally block.
			IntPtr native_path = JNIEnv.NewString(path);
			IntPtr native_name = JNIEnv.NewString(name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				// path goes in slot 0 and name in slot 1, as with InstallFile.
				__args[0] = new JniArgumentValue(native_path);
				__args[1] = new JniArgumentValue(native_name);
				_members.InstanceMethods.InvokeVirtualVoidMethod("installImage.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Both temporary references are freed on every exit path, including a thrown
				// exception.
				JNIEnv.DeleteLocalRef(native_path);
				JNIEnv.DeleteLocalRef(native_name);
			}
		}

		// PrintDocument

		static Delegate GetPrintDocumentHandler() {
			// Cached delegate for the printDocument callback, which takes no arguments.
			if (cb_printDocument == null)
				cb_printDocument = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_PrintDocument));
			return cb_printDocument;
		}

		/// <summary>
		/// Forwards the Java call to the managed virtual method; only 'this' needs resolving.
		/// </summary>
		static void n_PrintDocument(IntPtr jnienv, IntPtr native__this) {
			Self(jnienv, native__this).PrintDocument();
		}

		/// <summary>
		/// Takes no arguments and returns nothing, so a caller learns of a Java-side failure only
		/// if an exception is thrown.
		/// </summary>
		[Register("printDocument", "()V", "GetPrintDocumentHandler")]
		public virtual unsafe void PrintDocument() {
			// A null argument pointer is passed because "()V" has no parameters.
			_members.InstanceMethods.InvokeVirtualVoidMethod("printDocument.()V", this, null);
		}

		// WriteBarCode

		static Delegate GetWriteBarCode_Lhoneywell_printer_DocumentFP_BarcodeType_Ljava_lang_String_IILhoneywell_printer_ParametersFP_Handler() {
			// Cached delegate for the general barcode writer, whose first argument is a
			// BarcodeType enum reference.
			if (cb_writeBarCode == null)
				cb_writeBarCode = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLIIL_V(n_WriteBarCode_Lhoneywell_printer_DocumentFP_BarcodeType_Ljava_lang_String_IILhoneywell_printer_ParametersFP_));
			return cb_writeBarCode;
		}

		/// <summary>
		/// Wraps the incoming enum and parameter references in their managed types and converts the
		/// text. It then calls the virtual WriteBarCode with the arguments in the order Java sent
		/// them.
		/// </summary>
		static void n_WriteBarCode_Lhoneywell_printer_DocumentFP_BarcodeType_Ljava_lang_String_IILhoneywell_printer_ParametersFP_(IntPtr jnienv, IntPtr native__this, IntPtr native_barcodeID, IntPtr native_textString, int row, int col, IntPtr native_parameters) {
			var __this = Self(jnienv, native__this);
			// Gets the managed wrapper for the Java enum constant, leaving the reference with the
			// call frame.
			var barcodeID = Java.Lang.Object.GetObject<BarcodeType>(native_barcodeID, JniHandleOwnership.DoNotTransfer);
			var textString = JNIEnv.GetString(native_textString, JniHandleOwnership.DoNotTransfer);
			__this.WriteBarCode(barcodeID, textString, row, col, ToParameters(native_parameters));
		}

		/// <summary>
		/// Five arguments: a BarcodeType, a String, two ints and a ParametersFP. The slot count
		/// below is taken from this signature.
		/// </summary>
		[Register("writeBarCode", "(Lhoneywell/printer/DocumentFP$BarcodeType;Ljava/lang/String;IILhoneywell/printer/ParametersFP;)V", "GetWriteBarCode_Lhoneywell_printer_DocumentFP_BarcodeType_Ljava_lang_String_IILhoneywell_printer_ParametersFP_Handler")]
		public virtual unsafe void WriteBarCode(DocumentFP.BarcodeType barcodeID, string textString, int row, int col, ParametersFP parameters) {
			IntPtr native_textString = JNIEnv.NewString(textString);
			try {
				// Five slots: type, text, row, col and parameters. For example,
				// WriteBarCode(BarcodeType.Code128, "A1", 10, 20, p) puts 10 in slot 2 and 20 in
				// slot 3.
				JniArgumentValue* __args = stackalloc JniArgumentValue[5];
				// The enum is passed by its handle. A null barcodeID becomes a null Java reference
				// and is not rejected here.
				__args[0] = new JniArgumentValue(HandleOf(barcodeID));
				__args[1] = new JniArgumentValue(native_textString);
				// In every method of this class that takes both, row comes before col. Both are
				// ints, so a swap compiles and runs, but each value would reach the other Java
				// parameter.
				__args[2] = new JniArgumentValue(row);
				__args[3] = new JniArgumentValue(col);
				__args[4] = new JniArgumentValue(HandleOf(parameters));
				_members.InstanceMethods.InvokeVirtualVoidMethod("writeBarCode.(Lhoneywell/printer/DocumentFP$BarcodeType;Ljava/lang/String;IILhoneywell/printer/ParametersFP;)V", this, __args);
			} finally {
				// Frees the Java copy of the text even when Java throws.
				JNIEnv.DeleteLocalRef(native_textString);
				// Keeps the enum and parameter wrappers reachable until Java has returned, because
				// only their raw handles were placed in the slots and a collection in between
				// could release them.
				GC.KeepAlive(barcodeID);
				GC.KeepAlive(parameters);
			}
		}

		// WriteBarCodeAztec

		static Delegate GetWriteBarCodeAztec_Ljava_lang_String_IIIZIILhoneywell_printer_ParametersFP_Handler() {
			// Cached delegate for the Aztec writer, whose JNI shape has one boolean among the
			// ints.
			if (cb_writeBarCodeAztec == null)
				cb_writeBarCodeAztec = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLIIIZIIL_V(n_WriteBarCodeAztec_Ljava_lang_String_IIIZIILhoneywell_printer_ParametersFP_));
			return cb_writeBarCodeAztec;
		}

		/// <summary>
		/// Only the text and parameters need converting; the four ints and the bool arrive as plain
		/// values and pass through in order.
		/// </summary>
		static void n_WriteBarCodeAztec_Ljava_lang_String_IIIZIILhoneywell_printer_ParametersFP_(IntPtr jnienv, IntPtr native__this, IntPtr native_textString, int fixedSymbol, int menuSymbol, int symbolAppend, bool isSupportECI, int row, int col, IntPtr native_parameters) {
			var __this = Self(jnienv, native__this);
			var textString = JNIEnv.GetString(native_textString, JniHandleOwnership.DoNotTransfer);
			__this.WriteBarCodeAztec(textString, fixedSymbol, menuSymbol, symbolAppend, isSupportECI, row, col, ToParameters(native_parameters));
		}

		/// <summary>
		/// Eight arguments: the text, three ints, a boolean, row, col and the parameters object.
		/// </summary>
		[Register("writeBarCodeAztec", "(Ljava/lang/String;IIIZIILhoneywell/printer/ParametersFP;)V", "GetWriteBarCodeAztec_Ljava_lang_String_IIIZIILhoneywell_printer_ParametersFP_Handler")]
		public virtual unsafe void WriteBarCodeAztec(string textString, int fixedSymbol, int menuSymbol, int symbolAppend, bool isSupportECI, int row, int col, ParametersFP parameters) {
			IntPtr native_textString = JNIEnv.NewString(textString);
			try {
				// Eight slots, counted from the signature: 1 string + 3 ints + 1 boolean + 2 ints
				// + 1 object = 8.
				JniArgumentValue* __args = stackalloc JniArgumentValue[8];
				__args[0] = new JniArgumentValue(native_textString);
				__args[1] = new JniArgumentValue(fixedSymbol);
				__args[2] = new JniArgumentValue(menuSymbol);
				__args[3] = new JniArgumentValue(symbolAppend);
				// The bool overload of JniArgumentValue fills this slot as a JNI boolean, matching
				// the Z at this position in the signature.
				__args[4] = new JniArgumentValue(isSupportECI);
				__args[5] = new JniArgumentValue(row);
				__args[6] = new JniArgumentValue(col);
				__args[7] = new JniArgumentValue(HandleOf(parameters));
				_members.InstanceMethods.InvokeVirtualVoidMethod("writeBarCodeAztec.(Ljava/lang/String;IIIZIILhoneywell/printer/ParametersFP;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef(native_textString);
				// Only parameters has to be kept alive. This method takes no enum, and the text
				// was already copied into a separate Java string.
				GC.KeepAlive(parameters);
			}
		}

		// WriteBarCodeDataMatrix

		static Delegate GetWriteBarCodeDataMatrix_Ljava_lang_String_IIZIILhoneywell_printer_ParametersFP_Handler() {
			// Cached delegate for the DataMatrix writer.
			if (cb_writeBarCodeDataMatrix == null)
				cb_writeBarCodeDataMatrix = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLIIZIIL_V(n_WriteBarCodeDataMatrix_Ljava_lang_String_IIZIILhoneywell_printer_ParametersFP_));
			return cb_writeBarCodeDataMatrix;
		}

		/// <summary>
		/// barcodeShape and barcodeSize pass through as raw ints; this layer gives them no range or
		/// meaning.
		/// </summary>
		static void n_WriteBarCodeDataMatrix_Ljava_lang_String_IIZIILhoneywell_printer_ParametersFP_(IntPtr jnienv, IntPtr native__this, IntPtr native_textString, int barcodeShape, int barcodeSize, bool isSupportECI, int row, int col, IntPtr native_parameters) {
			var __this = Self(jnienv, native__this);
			var textString = JNIEnv.GetString(native_textString, JniHandleOwnership.DoNotTransfer);
			__this.WriteBarCodeDataMatrix(textString, barcodeShape, barcodeSize, isSupportECI, row, col, ToParameters(native_parameters));
		}

		/// <summary>
		/// Seven arguments: the text, two ints, a boolean, row, col and parameters.
		/// </summary>
		[Register("writeBarCodeDataMatrix", "(Ljava/lang/String;IIZIILhoneywell/printer/ParametersFP;)V", "GetWriteBarCodeDataMatrix_Ljava_lang_String_IIZIILhoneywell_printer_ParametersFP_Handler")]
		public virtual unsafe void WriteBarCodeDataMatrix(string textString, int barcodeShape, int barcodeSize, bool isSupportECI, int row, int col, ParametersFP parameters) {
			IntPtr native_textString = JNIEnv.NewString(textString);
			try {
				// Seven slots. The boolean sits at index 3, matching the Z that is fourth in the
				// signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue[7];
				__args[0] = new JniArgumentValue(native_textString);
				__args[1] = new JniArgumentValue(barcodeShape);
				__args[2] = new JniArgumentValue(barcodeSize);
				__args[3] = new JniArgumentValue(isSupportECI);
				__args[4] = new JniArgumentValue(row);
				__args[5] = new JniArgumentValue(col);
				__args[6] = new JniArgumentValue(HandleOf(parameters));
				_members.InstanceMethods.InvokeVirtualVoidMethod("writeBarCodeDataMatrix.(Ljava/lang/String;IIZIILhoneywell/printer/ParametersFP;)V", this, __args);
			} finally {
				// Cleanup follows the Aztec method: the text reference is deleted and parameters
				// is kept alive.
				JNIEnv.DeleteLocalRef(native_textString);
				GC.KeepAlive(parameters);
			}
		}

		// WriteBarCodeDotCode

		static Delegate GetWriteBarCodeDotCode_Ljava_lang_String_IIIIIIILhoneywell_printer_ParametersFP_Handler() {
			// Cached delegate for the DotCode writer, which has seven ints between the text and
			// the parameters object.
			if (cb_writeBarCodeDotCode == null)
				cb_writeBarCodeDotCode = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLIIIIIIIL_V(n_WriteBarCodeDotCode_Ljava_lang_String_IIIIIIILhoneywell_printer_ParametersFP_));
			return cb_writeBarCodeDotCode;
		}

		/// <summary>
		/// Forwards all seven ints in the order received, with no checks on any of them.
		/// </summary>
		static void n_WriteBarCodeDotCode_Ljava_lang_String_IIIIIIILhoneywell_printer_ParametersFP_(IntPtr jnienv, IntPtr native__this, IntPtr native_textString, int aspectHeightRatio, int aspectWidthRatio, int heightInElements, int widthInElements, int reflectanceReversal, int row, int col, IntPtr native_parameters) {
			var __this = Self(jnienv, native__this);
			var textString = JNIEnv.GetString(native_textString, JniHandleOwnership.DoNotTransfer);
			__this.WriteBarCodeDotCode(textString, aspectHeightRatio, aspectWidthRatio, heightInElements, widthInElements, reflectanceReversal, row, col, ToParameters(native_parameters));
		}

		/// <summary>
		/// Nine arguments in total.
		/// </summary>
		[Register("writeBarCodeDotCode", "(Ljava/lang/String;IIIIIIILhoneywell/printer/ParametersFP;)V", "GetWriteBarCodeDotCode_Ljava_lang_String_IIIIIIILhoneywell_printer_ParametersFP_Handler")]
		public virtual unsafe void WriteBarCodeDotCode(string textString, int aspectHeightRatio, int aspectWidthRatio, int heightInElements, int widthInElements, int reflectanceReversal, int row, int col, ParametersFP parameters) {
			IntPtr native_textString = JNIEnv.NewString(textString);
			try {
				// Nine slots: index 0 is the text, 1 to 5 are the five sizing and option ints, 6
				// is row, 7 is col and 8 is parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue[9];
				__args[0] = new JniArgumentValue(native_textString);
				// Height ratio comes before width ratio, and height in elements before width in
				// elements. All four are ints, so JNI would not catch a swap.
				__args[1] = new JniArgumentValue(aspectHeightRatio);
				__args[2] = new JniArgumentValue(aspectWidthRatio);
				__args[3] = new JniArgumentValue(heightInElements);
				__args[4] = new JniArgumentValue(widthInElements);
				__args[5] = new JniArgumentValue(reflectanceReversal);
				__args[6] = new JniArgumentValue(row);
				__args[7] = new JniArgumentValue(col);
				__args[8] = new JniArgumentValue(HandleOf(parameters));
				_members.InstanceMethods.InvokeVirtualVoidMethod("writeBarCodeDotCode.(Ljava/lang/String;IIIIIIILhoneywell/printer/ParametersFP;)V", this, __args);
			} finally {
				// The single text reference is freed, and parameters stays reachable until the
				// call returns.
				JNIEnv.DeleteLocalRef(native_textString);
				GC.KeepAlive(parameters);
			}
		}

		// WriteBarCodeGridMatrix

		static Delegate GetWriteBarCodeGridMatrix_Ljava_lang_String_IZIILhoneywell_printer_ParametersFP_Handler() {
			// Cached delegate for the GridMatrix writer.
			if (cb_writeBarCodeGridMatrix == null)
				cb_writeBarCodeGridMatrix = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLIZIIL_V(n_WriteBarCodeGridMatrix_Ljava_lang_String_IZIILhoneywell_printer_ParametersFP_));
			return cb_writeBarCodeGridMatrix;
		}

		/// <summary>
		/// Converts the text and the parameters; the int and the bool pass straight through.
		/// </summary>
		static void n_WriteBarCodeGridMatrix_Ljava_lang_String_IZIILhoneywell_printer_ParametersFP_(IntPtr jnienv, IntPtr native__this, IntPtr native_textString, int selectableECI, bool supportECI, int row, int col, IntPtr native_parameters) {
			var __this = Self(jnienv, native__this);
			var textString = JNIEnv.GetString(native_textString, JniHandleOwnership.DoNotTransfer);
			__this.WriteBarCodeGridMatrix(textString, selectableECI, supportECI, row, col, ToParameters(native_parameters));
		}

		/// <summary>
		/// Six arguments: the text, an int, a boolean, row, col and parameters.
		/// </summary>
		[Register("writeBarCodeGridMatrix", "(Ljava/lang/String;IZIILhoneywell/printer/ParametersFP;)V", "GetWriteBarCodeGridMatrix_Ljava_lang_String_IZIILhoneywell_printer_ParametersFP_Handler")]
		public virtual unsafe void WriteBarCodeGridMatrix(string textString, int selectableECI, bool supportECI, int row, int col, ParametersFP parameters) {
			IntPtr native_textString = JNIEnv.NewString(textString);
			try {
				// Six slots; index 2 holds the boolean.
				JniArgumentValue* __args = stackalloc JniArgumentValue[6];
				__args[0] = new JniArgumentValue(native_textString);
				__args[1] = new JniArgumentValue(selectableECI);
				__args[2] = new JniArgumentValue(supportECI);
				__args[3] = new JniArgumentValue(row);
				__args[4] = new JniArgumentValue(col);
				__args[5] = new JniArgumentValue(HandleOf(parameters));
				_members.InstanceMethods.InvokeVirtualVoidMethod("writeBarCodeGridMatrix.(Ljava/lang/String;IZIILhoneywell/printer/ParametersFP;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef(native_textString);
				// Only parameters was passed as a wrapper handle, so it is the only wrapper kept
				// alive.
				GC.KeepAlive(parameters);
			}
		}

		// WriteBarCodeHIBC

		static Delegate GetWriteBarCodeHIBC_Lhoneywell_printer_DocumentFP_BarcodeType_Ljava_lang_String_IIIILhoneywell_printer_ParametersFP_Handler() {
			// Cached delegate for the HIBC writer, which, like WriteBarCode, takes a BarcodeType
			// before the text.
			if (cb_writeBarCodeHIBC == null)
				cb_writeBarCodeHIBC = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLIIIIL_V(n_WriteBarCodeHIBC_Lhoneywell_printer_DocumentFP_BarcodeType_Ljava_lang_String_IIIILhoneywell_printer_ParametersFP_));
			return cb_writeBarCodeHIBC;
		}

		/// <summary>
		/// Wraps two object references, the enum and the parameters, and converts the text; the
		/// four ints pass unchanged.
		/// </summary>
		static void n_WriteBarCodeHIBC_Lhoneywell_printer_DocumentFP_BarcodeType_Ljava_lang_String_IIIILhoneywell_printer_ParametersFP_(IntPtr jnienv, IntPtr native__this, IntPtr native_barcodeType, IntPtr native_textString, int dataStructure, int startStopCharacters, int row, int col, IntPtr native_parameters) {
			var __this = Self(jnienv, native__this);
			var barcodeType = Java.Lang.Object.GetObject<BarcodeType>(native_barcodeType, JniHandleOwnership.DoNotTransfer);
			var textString = JNIEnv.GetString(native_textString, JniHandleOwnership.DoNotTransfer);
			__this.WriteBarCodeHIBC(barcodeType, textString, dataStructure, startStopCharacters, row, col, ToParameters(native_parameters));
		}

		/// <summary>
		/// Seven arguments, starting with a BarcodeType reference.
		/// </summary>
		[Register("writeBarCodeHIBC", "(Lhoneywell/printer/DocumentFP$BarcodeType;Ljava/lang/String;IIIILhoneywell/printer/ParametersFP;)V", "GetWriteBarCodeHIBC_Lhoneywell_printer_DocumentFP_BarcodeType_Ljava_lang_String_IIIILhoneywell_printer_ParametersFP_Handler")]
		public virtual unsafe void WriteBarCodeHIBC(DocumentFP.BarcodeType barcodeType, string textString, int dataStructure, int startStopCharacters, int row, int col, ParametersFP parameters) {
			IntPtr native_textString = JNIEnv.NewString(textString);
			try {
				// Seven slots: type, text, dataStructure, startStopCharacters, row, col and
				// parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue[7];
				__args[0] = new JniArgumentValue(HandleOf(barcodeType));
				__args[1] = new JniArgumentValue(native_textString);
				__args[2] = new JniArgumentValue(dataStructure);
				__args[3] = new JniArgumentValue(startStopCharacters);
				__args[4] = new JniArgumentValue(row);
				__args[5] = new JniArgumentValue(col);
				__args[6] = new JniArgumentValue(HandleOf(parameters));
				_members.InstanceMethods.InvokeVirtualVoidMethod("writeBarCodeHIBC.(Lhoneywell/printer/DocumentFP$BarcodeType;Ljava/lang/String;IIIILhoneywell/printer/ParametersFP;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef(native_textString);
				// Both wrapper arguments are kept alive, as in WriteBarCode, because each was
				// passed only as a raw handle.
				GC.KeepAlive(barcodeType);
				GC.KeepAlive(parameters);
			}
		}

		// WriteBarCodeISBT

		static Delegate GetWriteBarCodeISBT_Ljava_lang_String_IIIIIILhoneywell_printer_ParametersFP_Handler() {
			// Cached delegate for the ISBT writer.
			if (cb_writeBarCodeISBT == null)
				cb_writeBarCodeISBT = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLIIIIIIL_V(n_WriteBarCodeISBT_Ljava_lang_String_IIIIIILhoneywell_printer_ParametersFP_));
			return cb_writeBarCodeISBT;
		}

		/// <summary>
		/// Four option ints come before row and col; all are forwarded unchanged.
		/// </summary>
		static void n_WriteBarCodeISBT_Ljava_lang_String_IIIIIILhoneywell_printer_ParametersFP_(IntPtr jnienv, IntPtr native__this, IntPtr native_textString, int flagCharacter, int humanReadableScaling, int keyboardEntryCheck, int processingSpacesVertical, int row, int col, IntPtr native_parameters) {
			var __this = Self(jnienv, native__this);
			var textString = JNIEnv.GetString(native_textString, JniHandleOwnership.DoNotTransfer);
			__this.WriteBarCodeISBT(textString, flagCharacter, humanReadableScaling, keyboardEntryCheck, processingSpacesVertical, row, col, ToParameters(native_parameters));
		}

		/// <summary>
		/// Eight arguments: the text, four ints, row, col and parameters.
		/// </summary>
		[Register("writeBarCodeISBT", "(Ljava/lang/String;IIIIIILhoneywell/printer/ParametersFP;)V", "GetWriteBarCodeISBT_Ljava_lang_String_IIIIIILhoneywell_printer_ParametersFP_Handler")]
		public virtual unsafe void WriteBarCodeISBT(string textString, int flagCharacter, int humanReadableScaling, int keyboardEntryCheck, int processingSpacesVertical, int row, int col, ParametersFP parameters) {
			IntPtr native_textString = JNIEnv.NewString(textString);
			try {
				// Eight slots; the four option values take indices 1 to 4.
				JniArgumentValue* __args = stackalloc JniArgumentValue[8];
				__args[0] = new JniArgumentValue(native_textString);
				__args[1] = new JniArgumentValue(flagCharacter);
				__args[2] = new JniArgumentValue(humanReadableScaling);
				__args[3] = new JniArgumentValue(keyboardEntryCheck);
				__args[4] = new JniArgumentValue(processingSpacesVertical);
				__args[5] = new JniArgumentValue(row);
				__args[6] = new JniArgumentValue(col);
				__args[7] = new JniArgumentValue(HandleOf(parameters));
				_members.InstanceMethods.InvokeVirtualVoidMethod("writeBarCodeISBT.(Ljava/lang/String;IIIIIILhoneywell/printer/ParametersFP;)V", this, __args);
			} finally {
				// Frees the text reference and keeps parameters alive, in the same way as the
				// other writers that take text.
				JNIEnv.DeleteLocalRef(native_textString);
				GC.KeepAlive(parameters);
			}
		}

		// WriteBarCodeMaxiCode

		static Delegate GetWriteBarCodeMaxiCode_ILhoneywell_printer_MaxicodeMessage_IIIILhoneywell_printer_ParametersFP_Handler() {
			// Cached delegate for the MaxiCode writer, the only barcode writer here that takes a
			// MaxicodeMessage object instead of a text string.
			if (cb_writeBarCodeMaxiCode == null)
				cb_writeBarCodeMaxiCode = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPILIIIIL_V(n_WriteBarCodeMaxiCode_ILhoneywell_printer_MaxicodeMessage_IIIILhoneywell_printer_ParametersFP_));
			return cb_writeBarCodeMaxiCode;
		}

		/// <summary>
		/// Wraps the message reference as a MaxicodeMessage without taking ownership; mode and the
		/// two append counts pass through.
		/// </summary>
		static void n_WriteBarCodeMaxiCode_ILhoneywell_printer_MaxicodeMessage_IIIILhoneywell_printer_ParametersFP_(IntPtr jnienv, IntPtr native__this, int mode, IntPtr native_message, int structuredAppend, int numOfSymbols, int row, int col, IntPtr native_parameters) {
			var __this = Self(jnienv, native__this);
			var message = Java.Lang.Object.GetObject<MaxicodeMessage>(native_message, JniHandleOwnership.DoNotTransfer);
			__this.WriteBarCodeMaxiCode(mode, message, structuredAppend, numOfSymbols, row, col, ToParameters(native_parameters));
		}

		/// <summary>
		/// Seven arguments: mode, message, structuredAppend, numOfSymbols, row, col and parameters.
		/// </summary>
		[Register("writeBarCodeMaxiCode", "(ILhoneywell/printer/MaxicodeMessage;IIIILhoneywell/printer/ParametersFP;)V", "GetWriteBarCodeMaxiCode_ILhoneywell_printer_MaxicodeMessage_IIIILhoneywell_printer_ParametersFP_Handler")]
		public virtual unsafe void WriteBarCodeMaxiCode(int mode, MaxicodeMessage message, int structuredAppend, int numOfSymbols, int row, int col, ParametersFP parameters) {
			// No Java string is created here, so the finally block has no local reference to
			// delete, only wrappers to keep alive.
			try {
				// Seven slots; the message handle sits at index 1, after the int mode.
				JniArgumentValue* __args = stackalloc JniArgumentValue[7];
				__args[0] = new JniArgumentValue(mode);
				// A null message becomes a null Java reference; nothing here checks for it.
				__args[1] = new JniArgumentValue(HandleOf(message));
				__args[2] = new JniArgumentValue(structuredAppend);
				__args[3] = new JniArgumentValue(numOfSymbols);
				__args[4] = new JniArgumentValue(row);
				__args[5] = new JniArgumentValue(col);
				__args[6] = new JniArgumentValue(HandleOf(parameters));
				_members.InstanceMethods.InvokeVirtualVoidMethod("writeBarCodeMaxiCode.(ILhoneywell/printer/MaxicodeMessage;IIIILhoneywell/printer/ParametersFP;)V", this, __args);
			} finally {
				// message is kept alive along with parameters because its handle was given to Java
				// as a raw pointer.
				GC.KeepAlive(message);
				GC.KeepAlive(parameters);
			}
		}

		// WriteBarCodeMicroPDF417

		static Delegate GetWriteBarCodeMicroPDF417_Ljava_lang_String_IIIIIILhoneywell_printer_ParametersFP_Handler() {
			// Cached delegate for the MicroPDF417 writer.
			if (cb_writeBarCodeMicroPDF417 == null)
				cb_writeBarCodeMicroPDF417 = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLIIIIIIL_V(n_WriteBarCodeMicroPDF417_Ljava_lang_String_IIIIIILhoneywell_printer_ParametersFP_));
			return cb_writeBarCodeMicroPDF417;
		}

		/// <summary>
		/// width, height, dataRows and dataCols pass through unchanged.
		/// </summary>
		static void n_WriteBarCodeMicroPDF417_Ljava_lang_String_IIIIIILhoneywell_printer_ParametersFP_(IntPtr jnienv, IntPtr native__this, IntPtr native_textString, int width, int height, int dataRows, int dataCols, int row, int col, IntPtr native_parameters) {
			var __this = Self(jnienv, native__this);
			var textString = JNIEnv.GetString(native_textString, JniHandleOwnership.DoNotTransfer);
			__this.WriteBarCodeMicroPDF417(textString, width, height, dataRows, dataCols, row, col, ToParameters(native_parameters));
		}

		/// <summary>
		/// Eight arguments, the same count as ISBT but with different meanings for the four ints.
		/// </summary>
		[Register("writeBarCodeMicroPDF417", "(Ljava/lang/String;IIIIIILhoneywell/printer/ParametersFP;)V", "GetWriteBarCodeMicroPDF417_Ljava_lang_String_IIIIIILhoneywell_printer_ParametersFP_Handler")]
		public virtual unsafe void WriteBarCodeMicroPDF417(string textString, int width, int height, int dataRows, int dataCols, int row, int col, ParametersFP parameters) {
			IntPtr native_textString = JNIEnv.NewString(textString);
			try {
				// Eight slots: text, width, height, dataRows, dataCols, row, col and parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue[8];
				__args[0] = new JniArgumentValue(native_textString);
				__args[1] = new JniArgumentValue(width);
				__args[2] = new JniArgumentValue(height);
				__args[3] = new JniArgumentValue(dataRows);
				__args[4] = new JniArgumentValue(dataCols);
				__args[5] = new JniArgumentValue(row);
				__args[6] = new JniArgumentValue(col);
				__args[7] = new JniArgumentValue(HandleOf(parameters));
				_members.InstanceMethods.InvokeVirtualVoidMethod("writeBarCodeMicroPDF417.(Ljava/lang/String;IIIIIILhoneywell/printer/ParametersFP;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef(native_textString);
				GC.KeepAlive(parameters);
			}
		}

		// WriteBarCodePDF417

		static Delegate GetWriteBarCodePDF417_Ljava_lang_String_ZIIIIIIILhoneywell_printer_ParametersFP_Handler() {
			// Cached delegate for the PDF417 writer, which has the longest argument list among the
			// barcode methods: ten parameters.
			if (cb_writeBarCodePDF417 == null)
				cb_writeBarCodePDF417 = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLZIIIIIIIL_V(n_WriteBarCodePDF417_Ljava_lang_String_ZIIIIIIILhoneywell_printer_ParametersFP_));
			return cb_writeBarCodePDF417;
		}

		/// <summary>
		/// The boolean isTruncated comes straight after the text and before seven ints, and that
		/// order is kept when calling the override.
		/// </summary>
		static void n_WriteBarCodePDF417_Ljava_lang_String_ZIIIIIIILhoneywell_printer_ParametersFP_(IntPtr jnienv, IntPtr native__this, IntPtr native_textString, bool isTruncated, int securityLevel, int aspectHeightRatio, int aspectWidthRatio, int dataRows, int dataCols, int row, int col, IntPtr native_parameters) {
			var __this = Self(jnienv, native__this);
			var textString = JNIEnv.GetString(native_textString, JniHandleOwnership.DoNotTransfer);
			__this.WriteBarCodePDF417(textString, isTruncated, securityLevel, aspectHeightRatio, aspectWidthRatio, dataRows, dataCols, row, col, ToParameters(native_parameters));
		}

		/// <summary>
		/// Ten arguments. The signature has a String, then a Z followed by seven I, then the
		/// parameters object.
		/// </summary>
		[Register("writeBarCodePDF417", "(Ljava/lang/String;ZIIIIIIILhoneywell/printer/ParametersFP;)V", "GetWriteBarCodePDF417_Ljava_lang_String_ZIIIIIIILhoneywell_printer_ParametersFP_Handler")]
		public virtual unsafe void WriteBarCodePDF417(string textString, bool isTruncated, int securityLevel, int aspectHeightRatio, int aspectWidthRatio, int dataRows, int dataCols, int row, int col, ParametersFP parameters) {
			IntPtr native_textString = JNIEnv.NewString(textString);
			try {
				// Ten slots: 1 string + 1 boolean + 7 ints (securityLevel, two aspect ratios,
				// dataRows, dataCols, row, col) + 1 object = 10.
				JniArgumentValue* __args = stackalloc JniArgumentValue[10];
				__args[0] = new JniArgumentValue(native_textString);
				__args[1] = new JniArgumentValue(isTruncated);
				__args[2] = new JniArgumentValue(securityLevel);
				__args[3] = new JniArgumentValue(aspectHeightRatio);
				__args[4] = new JniArgumentValue(aspectWidthRatio);
				__args[5] = new JniArgumentValue(dataRows);
				__args[6] = new JniArgumentValue(dataCols);
				__args[7] = new JniArgumentValue(row);
				__args[8] = new JniArgumentValue(col);
				__args[9] = new JniArgumentValue(HandleOf(parameters));
				_members.InstanceMethods.InvokeVirtualVoidMethod("writeBarCodePDF417.(Ljava/lang/String;ZIIIIIIILhoneywell/printer/ParametersFP;)V", this, __args);
			} finally {
				// One text reference is freed and parameters is kept alive, as in the other
				// writers that take text.
				JNIEnv.DeleteLocalRef(native_textString);
				GC.KeepAlive(parameters);
			}
		}

		// WriteBarCodeQRCode

		static Delegate GetWriteBarCodeQRCode_Ljava_lang_String_IIILhoneywell_printer_DocumentFP_QRCodeLevel_ILhoneywell_printer_ParametersFP_Handler() {
			// Cached delegate for the QR writer, which takes a QRCodeLevel enum among its ints.
			if (cb_writeBarCodeQRCode == null)
				cb_writeBarCodeQRCode = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLIIILIL_V(n_WriteBarCodeQRCode_Ljava_lang_String_IIILhoneywell_printer_DocumentFP_QRCodeLevel_ILhoneywell_printer_ParametersFP_));
			return cb_writeBarCodeQRCode;
		}

		/// <summary>
		/// In this method row and col come right after the text, before the model and level, and
		/// the callback keeps that order.
		/// </summary>
		static void n_WriteBarCodeQRCode_Ljava_lang_String_IIILhoneywell_printer_DocumentFP_QRCodeLevel_ILhoneywell_printer_ParametersFP_(IntPtr jnienv, IntPtr native__this, IntPtr native_textString, int row, int col, int qrCodeModel, IntPtr native_securityLevel, int elementSize, IntPtr native_parameters) {
			var __this = Self(jnienv, native__this);
			var textString = JNIEnv.GetString(native_textString, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java QRCodeLevel constant; its int mapping can be read through
			// QRCodeLevel.Value.
			var securityLevel = Java.Lang.Object.GetObject<QRCodeLevel>(native_securityLevel, JniHandleOwnership.DoNotTransfer);
			__this.WriteBarCodeQRCode(textString, row, col, qrCodeModel, securityLevel, elementSize, ToParameters(native_parameters));
		}

		/// <summary>
		/// Seven arguments: text, row, col, qrCodeModel, securityLevel, elementSize and parameters.
		/// </summary>
		[Register("writeBarCodeQRCode", "(Ljava/lang/String;IIILhoneywell/printer/DocumentFP$QRCodeLevel;ILhoneywell/printer/ParametersFP;)V", "GetWriteBarCodeQRCode_Ljava_lang_String_IIILhoneywell_printer_DocumentFP_QRCodeLevel_ILhoneywell_printer_ParametersFP_Handler")]
		public virtual unsafe void WriteBarCodeQRCode(string textString, int row, int col, int qrCodeModel, DocumentFP.QRCodeLevel securityLevel, int elementSize, ParametersFP parameters) {
			IntPtr native_textString = JNIEnv.NewString(textString);
			try {
				// Seven slots; the enum handle sits at index 4, between two ints.
				JniArgumentValue* __args = stackalloc JniArgumentValue[7];
				__args[0] = new JniArgumentValue(native_textString);
				__args[1] = new JniArgumentValue(row);
				__args[2] = new JniArgumentValue(col);
				__args[3] = new JniArgumentValue(qrCodeModel);
				__args[4] = new JniArgumentValue(HandleOf(securityLevel));
				__args[5] = new JniArgumentValue(elementSize);
				__args[6] = new JniArgumentValue(HandleOf(parameters));
				_members.InstanceMethods.InvokeVirtualVoidMethod("writeBarCodeQRCode.(Ljava/lang/String;IIILhoneywell/printer/DocumentFP$QRCodeLevel;ILhoneywell/printer/ParametersFP;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef(native_textString);
				// The level wrapper is kept alive together with parameters, because both were
				// passed as raw handles.
				GC.KeepAlive(securityLevel);
				GC.KeepAlive(parameters);
			}
		}

		// WriteBarCodeRss14

		static Delegate GetWriteBarCodeRss14_Lhoneywell_printer_DocumentFP_BarcodeType_Ljava_lang_String_IILhoneywell_printer_ParametersFP_Handler() {
			// Cached delegate for the Rss14 writer; it has the same JNI shape as WriteBarCode.
			if (cb_writeBarCodeRss14 == null)
				cb_writeBarCodeRss14 = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLIIL_V(n_WriteBarCodeRss14_Lhoneywell_printer_DocumentFP_BarcodeType_Ljava_lang_String_IILhoneywell_printer_ParametersFP_));
			return cb_writeBarCodeRss14;
		}

		/// <summary>
		/// Uses the same conversion steps as the WriteBarCode callback but calls WriteBarCodeRss14.
		/// </summary>
		static void n_WriteBarCodeRss14_Lhoneywell_printer_DocumentFP_BarcodeType_Ljava_lang_String_IILhoneywell_printer_ParametersFP_(IntPtr jnienv, IntPtr native__this, IntPtr native_barcodeType, IntPtr native_textString, int row, int col, IntPtr native_parameters) {
			var __this = Self(jnienv, native__this);
			var barcodeType = Java.Lang.Object.GetObject<BarcodeType>(native_barcodeType, JniHandleOwnership.DoNotTransfer);
			var textString = JNIEnv.GetString(native_textString, JniHandleOwnership.DoNotTransfer);
			__this.WriteBarCodeRss14(barcodeType, textString, row, col, ToParameters(native_parameters));
		}

		/// <summary>
		/// Five arguments, the same signature shape as writeBarCode but a different Java method.
		/// </summary>
		[Register("writeBarCodeRss14", "(Lhoneywell/printer/DocumentFP$BarcodeType;Ljava/lang/String;IILhoneywell/printer/ParametersFP;)V", "GetWriteBarCodeRss14_Lhoneywell_printer_DocumentFP_BarcodeType_Ljava_lang_String_IILhoneywell_printer_ParametersFP_Handler")]
		public virtual unsafe void WriteBarCodeRss14(DocumentFP.BarcodeType barcodeType, string textString, int row, int col, ParametersFP parameters) {
			IntPtr native_textString = JNIEnv.NewString(textString);
			try {
				// Five slots: type, text, row, col and parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue[5];
				__args[0] = new JniArgumentValue(HandleOf(barcodeType));
				__args[1] = new JniArgumentValue(native_textString);
				__args[2] = new JniArgumentValue(row);
				__args[3] = new JniArgumentValue(col);
				__args[4] = new JniArgumentValue(HandleOf(parameters));
				_members.InstanceMethods.InvokeVirtualVoidMethod("writeBarCodeRss14.(Lhoneywell/printer/DocumentFP$BarcodeType;Ljava/lang/String;IILhoneywell/printer/ParametersFP;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef(native_textString);
				// Both wrappers stay reachable until the Java call has returned.
				GC.KeepAlive(barcodeType);
				GC.KeepAlive(parameters);
			}
		}

		// WriteBarCodeRss14Composite

		static Delegate GetWriteBarCodeRss14Composite_Lhoneywell_printer_DocumentFP_BarcodeType_Ljava_lang_String_IILhoneywell_printer_ParametersFP_Handler() {
			// Same delegate shape as the Rss14 and general barcode handlers, bound to
			// writeBarCodeRss14Composite.
			if (cb_writeBarCodeRss14Composite == null)
				cb_writeBarCodeRss14Composite = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLIIL_V(n_WriteBarCodeRss14Composite_Lhoneywell_printer_DocumentFP_BarcodeType_Ljava_lang_String_IILhoneywell_printer_ParametersFP_));
			return cb_writeBarCodeRss14Composite;
		}

		/// <summary>
		/// Wraps the enum and parameters and converts the text, then calls the virtual composite
		/// method.
		/// </summary>
		static void n_WriteBarCodeRss14Composite_Lhoneywell_printer_DocumentFP_BarcodeType_Ljava_lang_String_IILhoneywell_printer_ParametersFP_(IntPtr jnienv, IntPtr native__this, IntPtr native_barcodeType, IntPtr native_textString, int row, int col, IntPtr native_parameters) {
			var __this = Self(jnienv, native__this);
			var barcodeType = Java.Lang.Object.GetObject<BarcodeType>(native_barcodeType, JniHandleOwnership.DoNotTransfer);
			var textString = JNIEnv.GetString(native_textString, JniHandleOwnership.DoNotTransfer);
			__this.WriteBarCodeRss14Composite(barcodeType, textString, row, col, ToParameters(native_parameters));
		}

		/// <summary>
		/// Five arguments, mirroring WriteBarCodeRss14.
		/// </summary>
		[Register("writeBarCodeRss14Composite", "(Lhoneywell/printer/DocumentFP$BarcodeType;Ljava/lang/String;IILhoneywell/printer/ParametersFP;)V", "GetWriteBarCodeRss14Composite_Lhoneywell_printer_DocumentFP_BarcodeType_Ljava_lang_String_IILhoneywell_printer_ParametersFP_Handler")]
		public virtual unsafe void WriteBarCodeRss14Composite(DocumentFP.BarcodeType barcodeType, string textString, int row, int col, ParametersFP parameters) {
			IntPtr native_textString = JNIEnv.NewString(textString);
			try {
				// Five slots in the same order as the Rss14 method: type, text, row, col and
				// parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue[5];
				__args[0] = new JniArgumentValue(HandleOf(barcodeType));
				__args[1] = new JniArgumentValue(native_textString);
				__args[2] = new JniArgumentValue(row);
				__args[3] = new JniArgumentValue(col);
				__args[4] = new JniArgumentValue(HandleOf(parameters));
				_members.InstanceMethods.InvokeVirtualVoidMethod("writeBarCodeRss14Composite.(Lhoneywell/printer/DocumentFP$BarcodeType;Ljava/lang/String;IILhoneywell/printer/ParametersFP;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef(native_textString);
				// The enum and parameter wrappers are kept alive until the call ends.
				GC.KeepAlive(barcodeType);
				GC.KeepAlive(parameters);
			}
		}

		// WriteBarCodeRss14ES

		static Delegate GetWriteBarCodeRss14ES_Ljava_lang_String_IIILhoneywell_printer_ParametersFP_Handler() {
			// Cached delegate for the Rss14ES writer, which has the same shape as the
			// Rss14ESComposite writer.
			if (cb_writeBarCodeRss14ES == null)
				cb_writeBarCodeRss14ES = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLIIIL_V(n_WriteBarCodeRss14ES_Ljava_lang_String_IIILhoneywell_printer_ParametersFP_));
			return cb_writeBarCodeRss14ES;
		}

		/// <summary>
		/// segPerRow is forwarded unchanged, between the text and the position.
		/// </summary>
		static void n_WriteBarCodeRss14ES_Ljava_lang_String_IIILhoneywell_printer_ParametersFP_(IntPtr jnienv, IntPtr native__this, IntPtr native_textString, int segPerRow, int row, int col, IntPtr native_parameters) {
			var __this = Self(jnienv, native__this);
			var textString = JNIEnv.GetString(native_textString, JniHandleOwnership.DoNotTransfer);
			__this.WriteBarCodeRss14ES(textString, segPerRow, row, col, ToParameters(native_parameters));
		}

		/// <summary>
		/// Five arguments: text, segPerRow, row, col and parameters. Unlike the Rss14 methods, this
		/// one takes no BarcodeType.
		/// </summary>
		[Register("writeBarCodeRss14ES", "(Ljava/lang/String;IIILhoneywell/printer/ParametersFP;)V", "GetWriteBarCodeRss14ES_Ljava_lang_String_IIILhoneywell_printer_ParametersFP_Handler")]
		public virtual unsafe void WriteBarCodeRss14ES(string textString, int segPerRow, int row, int col, ParametersFP parameters) {
			IntPtr native_textString = JNIEnv.NewString(textString);
			try {
				// Five slots, with the text first.
				JniArgumentValue* __args = stackalloc JniArgumentValue[5];
				__args[0] = new JniArgumentValue(native_textString);
				__args[1] = new JniArgumentValue(segPerRow);
				__args[2] = new JniArgumentValue(row);
				__args[3] = new JniArgumentValue(col);
				__args[4] = new JniArgumentValue(HandleOf(parameters));
				_members.InstanceMethods.InvokeVirtualVoidMethod("writeBarCodeRss14ES.(Ljava/lang/String;IIILhoneywell/printer/ParametersFP;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef(native_textString);
				GC.KeepAlive(parameters);
			}
		}

		// WriteBarCodeRss14ESComposite

		static Delegate GetWriteBarCodeRss14ESComposite_Ljava_lang_String_IIILhoneywell_printer_ParametersFP_Handler() {
			// Cached delegate for the Rss14ESComposite writer.
			if (cb_writeBarCodeRss14ESComposite == null)
				cb_writeBarCodeRss14ESComposite = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLIIIL_V(n_WriteBarCodeRss14ESComposite_Ljava_lang_String_IIILhoneywell_printer_ParametersFP_));
			return cb_writeBarCodeRss14ESComposite;
		}

		/// <summary>
		/// Converts the text and parameters and forwards segPerRow unchanged, exactly as the
		/// Rss14ES callback does.
		/// </summary>
		static void n_WriteBarCodeRss14ESComposite_Ljava_lang_String_IIILhoneywell_printer_ParametersFP_(IntPtr jnienv, IntPtr native__this, IntPtr native_textString, int segPerRow, int row, int col, IntPtr native_parameters) {
			var __this = Self(jnienv, native__this);
			var textString = JNIEnv.GetString(native_textString, JniHandleOwnership.DoNotTransfer);
			__this.WriteBarCodeRss14ESComposite(textString, segPerRow, row, col, ToParameters(native_parameters));
		}

		/// <summary>
		/// Five arguments, the same as WriteBarCodeRss14ES, bound to a different Java method.
		/// </summary>
		[Register("writeBarCodeRss14ESComposite", "(Ljava/lang/String;IIILhoneywell/printer/ParametersFP;)V", "GetWriteBarCodeRss14ESComposite_Ljava_lang_String_IIILhoneywell_printer_ParametersFP_Handler")]
		public virtual unsafe void WriteBarCodeRss14ESComposite(string textString, int segPerRow, int row, int col, ParametersFP parameters) {
			IntPtr native_textString = JNIEnv.NewString(textString);
			try {
				// Five slots: text, segPerRow, row, col and parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue[5];
				__args[0] = new JniArgumentValue(native_textString);
				__args[1] = new JniArgumentValue(segPerRow);
				__args[2] = new JniArgumentValue(row);
				__args[3] = new JniArgumentValue(col);
				__args[4] = new JniArgumentValue(HandleOf(parameters));
				_members.InstanceMethods.InvokeVirtualVoidMethod("writeBarCodeRss14ESComposite.(Ljava/lang/String;IIILhoneywell/printer/ParametersFP;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef(native_textString);
				GC.KeepAlive(parameters);
			}
		}

		// WriteBarCodeUSPS4CB

		static Delegate GetWriteBarCodeUSPS4CB_Ljava_lang_String_IILhoneywell_printer_ParametersFP_Handler() {
			// Cached delegate for the USPS4CB writer, which has the smallest barcode signature
			// here: the text, the position and the parameters.
			if (cb_writeBarCodeUSPS4CB == null)
				cb_writeBarCodeUSPS4CB = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLIIL_V(n_WriteBarCodeUSPS4CB_Ljava_lang_String_IILhoneywell_printer_ParametersFP_));
			return cb_writeBarCodeUSPS4CB;
		}

		/// <summary>
		/// Converts the text and parameters; row and col pass straight through.
		/// </summary>
		static void n_WriteBarCodeUSPS4CB_Ljava_lang_String_IILhoneywell_printer_ParametersFP_(IntPtr jnienv, IntPtr native__this, IntPtr native_textString, int row, int col, IntPtr native_parameters) {
			var __this = Self(jnienv, native__this);
			var textString = JNIEnv.GetString(native_textString, JniHandleOwnership.DoNotTransfer);
			__this.WriteBarCodeUSPS4CB(textString, row, col, ToParameters(native_parameters));
		}

		/// <summary>
		/// Four arguments.
		/// </summary>
		[Register("writeBarCodeUSPS4CB", "(Ljava/lang/String;IILhoneywell/printer/ParametersFP;)V", "GetWriteBarCodeUSPS4CB_Ljava_lang_String_IILhoneywell_printer_ParametersFP_Handler")]
		public virtual unsafe void WriteBarCodeUSPS4CB(string textString, int row, int col, ParametersFP parameters) {
			IntPtr native_textString = JNIEnv.NewString(textString);
			try {
				// Four slots: text, row, col and parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue[4];
				__args[0] = new JniArgumentValue(native_textString);
				__args[1] = new JniArgumentValue(row);
				__args[2] = new JniArgumentValue(col);
				__args[3] = new JniArgumentValue(HandleOf(parameters));
				_members.InstanceMethods.InvokeVirtualVoidMethod("writeBarCodeUSPS4CB.(Ljava/lang/String;IILhoneywell/printer/ParametersFP;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef(native_textString);
				GC.KeepAlive(parameters);
			}
		}

		// WriteBox

		static Delegate GetWriteBox_IIIIILjava_lang_String_IILjava_lang_String_Ljava_lang_String_Lhoneywell_printer_ParametersFP_Handler() {
			// Cached delegate for writeBox, the widest signature in this class, with eleven
			// arguments including three strings.
			if (cb_writeBox == null)
				cb_writeBox = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIIIIILIILLL_V(n_WriteBox_IIIIILjava_lang_String_IILjava_lang_String_Ljava_lang_String_Lhoneywell_printer_ParametersFP_));
			return cb_writeBox;
		}

		/// <summary>
		/// Converts three Java strings and the parameters, reading each string without taking
		/// ownership of its reference.
		/// </summary>
		static void n_WriteBox_IIIIILjava_lang_String_IILjava_lang_String_Ljava_lang_String_Lhoneywell_printer_ParametersFP_(IntPtr jnienv, IntPtr native__this, int row, int col, int heightInDot, int widthInDot, int lineWeight, IntPtr native_textInside, int horizontalPadding, int verticalPadding, IntPtr native_lineDelimiter, IntPtr native_hyphenDelimiter, IntPtr native_parametersFP) {
			var __this = Self(jnienv, native__this);
			var textInside = JNIEnv.GetString(native_textInside, JniHandleOwnership.DoNotTransfer);
			var lineDelimiter = JNIEnv.GetString(native_lineDelimiter, JniHandleOwnership.DoNotTransfer);
			var hyphenDelimiter = JNIEnv.GetString(native_hyphenDelimiter, JniHandleOwnership.DoNotTransfer);
			// The argument is named parametersFP here, but it is the same ParametersFP wrapper the
			// other methods take.
			__this.WriteBox(row, col, heightInDot, widthInDot, lineWeight, textInside, horizontalPadding, verticalPadding, lineDelimiter, hyphenDelimiter, ToParameters(native_parametersFP));
		}

		/// <summary>
		/// Eleven arguments: five ints (row, col, height, width, lineWeight), the text, two
		/// paddings, two delimiters and parameters.
		/// </summary>
		[Register("writeBox", "(IIIIILjava/lang/String;IILjava/lang/String;Ljava/lang/String;Lhoneywell/printer/ParametersFP;)V", "GetWriteBox_IIIIILjava_lang_String_IILjava_lang_String_Ljava_lang_String_Lhoneywell_printer_ParametersFP_Handler")]
		public virtual unsafe void WriteBox(int row, int col, int heightInDot, int widthInDot, int lineWeight, string textInside, int horizontalPadding, int verticalPadding, string lineDelimiter, string hyphenDelimiter, ParametersFP parametersFP) {
			// Three Java strings are created before the try block, and all three are released in
			// its finally.
			IntPtr native_textInside = JNIEnv.NewString(textInside);
			IntPtr native_lineDelimiter = JNIEnv.NewString(lineDelimiter);
			IntPtr native_hyphenDelimiter = JNIEnv.NewString(hyphenDelimiter);
			try {
				// Eleven slots. The strings are at indices 5, 8 and 9, parameters is at 10, and
				// ints fill the rest.
				JniArgumentValue* __args = stackalloc JniArgumentValue[11];
				__args[0] = new JniArgumentValue(row);
				__args[1] = new JniArgumentValue(col);
				__args[2] = new JniArgumentValue(heightInDot);
				__args[3] = new JniArgumentValue(widthInDot);
				__args[4] = new JniArgumentValue(lineWeight);
				__args[5] = new JniArgumentValue(native_textInside);
				__args[6] = new JniArgumentValue(horizontalPadding);
				__args[7] = new JniArgumentValue(verticalPadding);
				// lineDelimiter comes before hyphenDelimiter. Both are strings, so JNI would not
				// catch a swap.
				__args[8] = new JniArgumentValue(native_lineDelimiter);
				__args[9] = new JniArgumentValue(native_hyphenDelimiter);
				__args[10] = new JniArgumentValue(HandleOf(parametersFP));
				_members.InstanceMethods.InvokeVirtualVoidMethod("writeBox.(IIIIILjava/lang/String;IILjava/lang/String;Ljava/lang/String;Lhoneywell/printer/ParametersFP;)V", this, __args);
			} finally {
				// Each of the three local references is freed, even when Java throws.
				JNIEnv.DeleteLocalRef(native_textInside);
				JNIEnv.DeleteLocalRef(native_lineDelimiter);
				JNIEnv.DeleteLocalRef(native_hyphenDelimiter);
				GC.KeepAlive(parametersFP);
			}
		}

		// WriteCircle

		static Delegate GetWriteCircle_IIIIILhoneywell_printer_ParametersFP_Handler() {
			// Cached delegate for writeCircle, which takes five ints and parameters.
			if (cb_writeCircle == null)
				cb_writeCircle = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIIIIIL_V(n_WriteCircle_IIIIILhoneywell_printer_ParametersFP_));
			return cb_writeCircle;
		}

		/// <summary>
		/// There are no strings to convert, so the callback goes straight to the override after
		/// wrapping the parameters.
		/// </summary>
		static void n_WriteCircle_IIIIILhoneywell_printer_ParametersFP_(IntPtr jnienv, IntPtr native__this, int row, int col, int heightInDot, int widthInDot, int lineWeightInDot, IntPtr native_parameters) {
			Self(jnienv, native__this).WriteCircle(row, col, heightInDot, widthInDot, lineWeightInDot, ToParameters(native_parameters));
		}

		/// <summary>
		/// Six arguments: row, col, height and width in dots, line weight in dots, and parameters.
		/// </summary>
		[Register("writeCircle", "(IIIIILhoneywell/printer/ParametersFP;)V", "GetWriteCircle_IIIIILhoneywell_printer_ParametersFP_Handler")]
		public virtual unsafe void WriteCircle(int row, int col, int heightInDot, int widthInDot, int lineWeightInDot, ParametersFP parameters) {
			// No Java string is created, so the finally block only keeps parameters alive.
			try {
				// Six slots, one per argument, in the order of the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue[6];
				__args[0] = new JniArgumentValue(row);
				__args[1] = new JniArgumentValue(col);
				__args[2] = new JniArgumentValue(heightInDot);
				__args[3] = new JniArgumentValue(widthInDot);
				__args[4] = new JniArgumentValue(lineWeightInDot);
				__args[5] = new JniArgumentValue(HandleOf(parameters));
				_members.InstanceMethods.InvokeVirtualVoidMethod("writeCircle.(IIIIILhoneywell/printer/ParametersFP;)V", this, __args);
			} finally {
				GC.KeepAlive(parameters);
			}
		}

		// WriteGraphics

		static Delegate GetWriteGraphics_Ljava_lang_String_IILhoneywell_printer_ParametersFP_Handler() {
			// Cached delegate for writeGraphics.
			if (cb_writeGraphics == null)
				cb_writeGraphics = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLIIL_V(n_WriteGraphics_Ljava_lang_String_IILhoneywell_printer_ParametersFP_));
			return cb_writeGraphics;
		}

		/// <summary>
		/// graphicData arrives as a Java string, not a byte array, and is copied into a managed
		/// string.
		/// </summary>
		static void n_WriteGraphics_Ljava_lang_String_IILhoneywell_printer_ParametersFP_(IntPtr jnienv, IntPtr native__this, IntPtr native_graphicData, int row, int col, IntPtr native_parameters) {
			var __this = Self(jnienv, native__this);
			var graphicData = JNIEnv.GetString(native_graphicData, JniHandleOwnership.DoNotTransfer);
			__this.WriteGraphics(graphicData, row, col, ToParameters(native_parameters));
		}

		/// <summary>
		/// Four arguments; the graphic data is passed as text.
		/// </summary>
		[Register("writeGraphics", "(Ljava/lang/String;IILhoneywell/printer/ParametersFP;)V", "GetWriteGraphics_Ljava_lang_String_IILhoneywell_printer_ParametersFP_Handler")]
		public virtual unsafe void WriteGraphics(string graphicData, int row, int col, ParametersFP parameters) {
			// The managed string is copied into a new Java string, so each call copies the whole
			// graphic payload once.
			IntPtr native_graphicData = JNIEnv.NewString(graphicData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[4];
				__args[0] = new JniArgumentValue(native_graphicData);
				__args[1] = new JniArgumentValue(row);
				__args[2] = new JniArgumentValue(col);
				__args[3] = new JniArgumentValue(HandleOf(parameters));
				_members.InstanceMethods.InvokeVirtualVoidMethod("writeGraphics.(Ljava/lang/String;IILhoneywell/printer/ParametersFP;)V", this, __args);
			} finally {
				// Frees the Java copy of the graphic data, which can be large, as soon as the call
				// returns.
				JNIEnv.DeleteLocalRef(native_graphicData);
				GC.KeepAlive(parameters);
			}
		}

		// WriteImageRaw

		static Delegate GetWriteImageRaw_arrayBLhoneywell_printer_DocumentFP_ImageType_IILhoneywell_printer_ParametersFP_Handler() {
			// Cached delegate for the writeImageRaw overload that takes only the position after
			// the image type.
			if (cb_writeImageRaw == null)
				cb_writeImageRaw = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLIIL_V(n_WriteImageRaw_arrayBLhoneywell_printer_DocumentFP_ImageType_IILhoneywell_printer_ParametersFP_));
			return cb_writeImageRaw;
		}

		/// <summary>
		/// The Java byte array is copied into a managed array before the override runs.
		/// </summary>
		static void n_WriteImageRaw_arrayBLhoneywell_printer_DocumentFP_ImageType_IILhoneywell_printer_ParametersFP_(IntPtr jnienv, IntPtr native__this, IntPtr native_imageData, IntPtr native_imageType, int row, int col, IntPtr native_parameters) {
			var __this = Self(jnienv, native__this);
			// GetArray makes a managed copy; DoNotTransfer leaves the frame's array reference
			// alone.
			var imageData = (byte[])JNIEnv.GetArray(native_imageData, JniHandleOwnership.DoNotTransfer, typeof(byte));
			var imageType = Java.Lang.Object.GetObject<ImageType>(native_imageType, JniHandleOwnership.DoNotTransfer);
			__this.WriteImageRaw(imageData, imageType, row, col, ToParameters(native_parameters));
			// Copies the managed array back into the Java array after the override returns, so
			// changes the override made to imageData reach the Java caller. A null array skips the
			// copy.
			if (imageData != null)
				JNIEnv.CopyArray(imageData, native_imageData);
		}

		/// <summary>
		/// Five arguments: image bytes, ImageType, row, col and parameters.
		/// </summary>
		[Register("writeImageRaw", "([BLhoneywell/printer/DocumentFP$ImageType;IILhoneywell/printer/ParametersFP;)V", "GetWriteImageRaw_arrayBLhoneywell_printer_DocumentFP_ImageType_IILhoneywell_printer_ParametersFP_Handler")]
		public virtual unsafe void WriteImageRaw(byte[] imageData, DocumentFP.ImageType imageType, int row, int col, ParametersFP parameters) {
			// The managed bytes are copied into a new Java array, and Java works on that copy
			// rather than on imageData itself.
			IntPtr native_imageData = JNIEnv.NewArray(imageData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[5];
				// Slot 0 holds the array reference and slot 1 the ImageType handle.
				__args[0] = new JniArgumentValue(native_imageData);
				__args[1] = new JniArgumentValue(HandleOf(imageType));
				__args[2] = new JniArgumentValue(row);
				__args[3] = new JniArgumentValue(col);
				__args[4] = new JniArgumentValue(HandleOf(parameters));
				_members.InstanceMethods.InvokeVirtualVoidMethod("writeImageRaw.([BLhoneywell/printer/DocumentFP$ImageType;IILhoneywell/printer/ParametersFP;)V", this, __args);
			} finally {
				// Copies the Java array back so that any changes made by the Java method show up
				// in imageData, then frees the local reference. For example, a 1024-byte image is
				// copied 1024 bytes in before the call and 1024 bytes back after it.
				if (imageData != null) {
					JNIEnv.CopyArray(native_imageData, imageData);
					JNIEnv.DeleteLocalRef(native_imageData);
				}
				// Keeps the managed array and both wrappers reachable until the copy-back is done.
				GC.KeepAlive(imageData);
				GC.KeepAlive(imageType);
				GC.KeepAlive(parameters);
			}
		}

		/// <summary>
		/// Separate handler for the overload that adds targetWidth and targetHeight; its delegate
		/// is cached in cb_writeImageRaw_Sized.
		/// </summary>
		static Delegate GetWriteImageRaw_arrayBLhoneywell_printer_DocumentFP_ImageType_IIIILhoneywell_printer_ParametersFP_Handler() {
			if (cb_writeImageRaw_Sized == null)
				cb_writeImageRaw_Sized = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLIIIIL_V(n_WriteImageRaw_arrayBLhoneywell_printer_DocumentFP_ImageType_IIIILhoneywell_printer_ParametersFP_));
			return cb_writeImageRaw_Sized;
		}

		/// <summary>
		/// Same copy-in, call and copy-back sequence as the shorter overload, with the two target
		/// sizes forwarded as ints.
		/// </summary>
		static void n_WriteImageRaw_arrayBLhoneywell_printer_DocumentFP_ImageType_IIIILhoneywell_printer_ParametersFP_(IntPtr jnienv, IntPtr native__this, IntPtr native_imageData, IntPtr native_imageType, int row, int col, int targetWidth, int targetHeight, IntPtr native_parameters) {
			var __this = Self(jnienv, native__this);
			var imageData = (byte[])JNIEnv.GetArray(native_imageData, JniHandleOwnership.DoNotTransfer, typeof(byte));
			var imageType = Java.Lang.Object.GetObject<ImageType>(native_imageType, JniHandleOwnership.DoNotTransfer);
			__this.WriteImageRaw(imageData, imageType, row, col, targetWidth, targetHeight, ToParameters(native_parameters));
			if (imageData != null)
				JNIEnv.CopyArray(imageData, native_imageData);
		}

		/// <summary>
		/// Seven arguments: image bytes, ImageType, row, col, targetWidth, targetHeight and
		/// parameters.
		/// </summary>
		[Register("writeImageRaw", "([BLhoneywell/printer/DocumentFP$ImageType;IIIILhoneywell/printer/ParametersFP;)V", "GetWriteImageRaw_arrayBLhoneywell_printer_DocumentFP_ImageType_IIIILhoneywell_printer_ParametersFP_Handler")]
		public virtual unsafe void WriteImageRaw(byte[] imageData, DocumentFP.ImageType imageType, int row, int col, int targetWidth, int targetHeight, ParametersFP parameters) {
			IntPtr native_imageData = JNIEnv.NewArray(imageData);
			try {
				// Seven slots; the target width comes before the target height.
				JniArgumentValue* __args = stackalloc JniArgumentValue[7];
				__args[0] = new JniArgumentValue(native_imageData);
				__args[1] = new JniArgumentValue(HandleOf(imageType));
				__args[2] = new JniArgumentValue(row);
				__args[3] = new JniArgumentValue(col);
				__args[4] = new JniArgumentValue(targetWidth);
				__args[5] = new JniArgumentValue(targetHeight);
				__args[6] = new JniArgumentValue(HandleOf(parameters));
				_members.InstanceMethods.InvokeVirtualVoidMethod("writeImageRaw.([BLhoneywell/printer/DocumentFP$ImageType;IIIILhoneywell/printer/ParametersFP;)V", this, __args);
			} finally {
				// Same copy-back and release as the shorter overload.
				if (imageData != null) {
					JNIEnv.CopyArray(native_imageData, imageData);
					JNIEnv.DeleteLocalRef(native_imageData);
				}
				GC.KeepAlive(imageData);
				GC.KeepAlive(imageType);
				GC.KeepAlive(parameters);
			}
		}

		// WriteImageStored

		static Delegate GetWriteImageStored_Ljava_lang_String_IILhoneywell_printer_ParametersFP_Handler() {
			// Cached delegate for writeImageStored.
			if (cb_writeImageStored == null)
				cb_writeImageStored = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLIIL_V(n_WriteImageStored_Ljava_lang_String_IILhoneywell_printer_ParametersFP_));
			return cb_writeImageStored;
		}

		/// <summary>
		/// The image is referred to only by name, so no image bytes cross JNI in this call.
		/// </summary>
		static void n_WriteImageStored_Ljava_lang_String_IILhoneywell_printer_ParametersFP_(IntPtr jnienv, IntPtr native__this, IntPtr native_imageName, int row, int col, IntPtr native_parameters) {
			var __this = Self(jnienv, native__this);
			var imageName = JNIEnv.GetString(native_imageName, JniHandleOwnership.DoNotTransfer);
			__this.WriteImageStored(imageName, row, col, ToParameters(native_parameters));
		}

		/// <summary>
		/// Four arguments: name, row, col and parameters.
		/// </summary>
		[Register("writeImageStored", "(Ljava/lang/String;IILhoneywell/printer/ParametersFP;)V", "GetWriteImageStored_Ljava_lang_String_IILhoneywell_printer_ParametersFP_Handler")]
		public virtual unsafe void WriteImageStored(string imageName, int row, int col, ParametersFP parameters) {
			// Only the name is copied into a Java string, which is much cheaper than passing raw
			// image bytes.
			IntPtr native_imageName = JNIEnv.NewString(imageName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[4];
				__args[0] = new JniArgumentValue(native_imageName);
				__args[1] = new JniArgumentValue(row);
				__args[2] = new JniArgumentValue(col);
				__args[3] = new JniArgumentValue(HandleOf(parameters));
				_members.InstanceMethods.InvokeVirtualVoidMethod("writeImageStored.(Ljava/lang/String;IILhoneywell/printer/ParametersFP;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef(native_imageName);
				GC.KeepAlive(parameters);
			}
		}

		// WriteLine

		static Delegate GetWriteLine_IIIILhoneywell_printer_ParametersFP_Handler() {
			// Cached delegate for writeLine.
			if (cb_writeLine == null)
				cb_writeLine = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIIIIL_V(n_WriteLine_IIIILhoneywell_printer_ParametersFP_));
			return cb_writeLine;
		}

		/// <summary>
		/// Four ints and the wrapped parameters go straight to the override.
		/// </summary>
		static void n_WriteLine_IIIILhoneywell_printer_ParametersFP_(IntPtr jnienv, IntPtr native__this, int row, int col, int lengthOfLine, int lineWeight, IntPtr native_parameters) {
			Self(jnienv, native__this).WriteLine(row, col, lengthOfLine, lineWeight, ToParameters(native_parameters));
		}

		/// <summary>
		/// Five arguments: row, col, length, weight and parameters.
		/// </summary>
		[Register("writeLine", "(IIIILhoneywell/printer/ParametersFP;)V", "GetWriteLine_IIIILhoneywell_printer_ParametersFP_Handler")]
		public virtual unsafe void WriteLine(int row, int col, int lengthOfLine, int lineWeight, ParametersFP parameters) {
			// There are no strings, so the finally block only keeps parameters alive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[5];
				__args[0] = new JniArgumentValue(row);
				__args[1] = new JniArgumentValue(col);
				__args[2] = new JniArgumentValue(lengthOfLine);
				__args[3] = new JniArgumentValue(lineWeight);
				__args[4] = new JniArgumentValue(HandleOf(parameters));
				_members.InstanceMethods.InvokeVirtualVoidMethod("writeLine.(IIIILhoneywell/printer/ParametersFP;)V", this, __args);
			} finally {
				GC.KeepAlive(parameters);
			}
		}

		// WriteText

		static Delegate GetWriteText_arrayBIILhoneywell_printer_ParametersFP_Handler() {
			// Cached delegate for the byte-array overload of writeText.
			if (cb_writeText_Bytes == null)
				cb_writeText_Bytes = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLIIL_V(n_WriteText_arrayBIILhoneywell_printer_ParametersFP_));
			return cb_writeText_Bytes;
		}

		/// <summary>
		/// Copies the Java bytes into a managed array, calls the override, then copies the array
		/// back into the Java array, as the image callbacks do.
		/// </summary>
		static void n_WriteText_arrayBIILhoneywell_printer_ParametersFP_(IntPtr jnienv, IntPtr native__this, IntPtr native_textBytes, int row, int col, IntPtr native_parameters) {
			var __this = Self(jnienv, native__this);
			var textBytes = (byte[])JNIEnv.GetArray(native_textBytes, JniHandleOwnership.DoNotTransfer, typeof(byte));
			__this.WriteText(textBytes, row, col, ToParameters(native_parameters));
			if (textBytes != null)
				JNIEnv.CopyArray(textBytes, native_textBytes);
		}

		/// <summary>
		/// Byte-array overload. The text is passed as raw bytes, so no string conversion happens
		/// and the bytes reach Java exactly as given.
		/// </summary>
		[Register("writeText", "([BIILhoneywell/printer/ParametersFP;)V", "GetWriteText_arrayBIILhoneywell_printer_ParametersFP_Handler")]
		public virtual unsafe void WriteText(byte[] textBytes, int row, int col, ParametersFP parameters) {
			// Copies textBytes into a new Java byte array for the duration of the call.
			IntPtr native_textBytes = JNIEnv.NewArray(textBytes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[4];
				__args[0] = new JniArgumentValue(native_textBytes);
				__args[1] = new JniArgumentValue(row);
				__args[2] = new JniArgumentValue(col);
				__args[3] = new JniArgumentValue(HandleOf(parameters));
				_members.InstanceMethods.InvokeVirtualVoidMethod("writeText.([BIILhoneywell/printer/ParametersFP;)V", this, __args);
			} finally {
				// Copies any change Java made back into textBytes before freeing the local
				// reference.
				if (textBytes != null) {
					JNIEnv.CopyArray(native_textBytes, textBytes);
					JNIEnv.DeleteLocalRef(native_textBytes);
				}
				GC.KeepAlive(textBytes);
				GC.KeepAlive(parameters);
			}
		}

		/// <summary>
		/// Cached delegate for the writeText overload without ParametersFP.
		/// </summary>
		static Delegate GetWriteText_Ljava_lang_String_IIHandler() {
			if (cb_writeText == null)
				cb_writeText = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLII_V(n_WriteText_Ljava_lang_String_II));
			return cb_writeText;
		}

		/// <summary>
		/// Only the text is converted; there is no parameters object to wrap.
		/// </summary>
		static void n_WriteText_Ljava_lang_String_II(IntPtr jnienv, IntPtr native__this, IntPtr native_textString, int row, int col) {
			var __this = Self(jnienv, native__this);
			var textString = JNIEnv.GetString(native_textString, JniHandleOwnership.DoNotTransfer);
			__this.WriteText(textString, row, col);
		}

		/// <summary>
		/// Three arguments: text, row and col. This is the only write method here that takes no
		/// ParametersFP.
		/// </summary>
		[Register("writeText", "(Ljava/lang/String;II)V", "GetWriteText_Ljava_lang_String_IIHandler")]
		public virtual unsafe void WriteText(string textString, int row, int col) {
			IntPtr native_textString = JNIEnv.NewString(textString);
			try {
				// Three slots, one each for the text, row and col.
				JniArgumentValue* __args = stackalloc JniArgumentValue[3];
				__args[0] = new JniArgumentValue(native_textString);
				__args[1] = new JniArgumentValue(row);
				__args[2] = new JniArgumentValue(col);
				_members.InstanceMethods.InvokeVirtualVoidMethod("writeText.(Ljava/lang/String;II)V", this, __args);
			} finally {
				// Only the text reference needs freeing; no wrapper handle was passed, so nothing
				// has to be kept alive.
				JNIEnv.DeleteLocalRef(native_textString);
			}
		}

		/// <summary>
		/// Cached delegate for the writeText overload that takes a string and parameters.
		/// </summary>
		static Delegate GetWriteText_Ljava_lang_String_IILhoneywell_printer_ParametersFP_Handler() {
			if (cb_writeText_Parameters == null)
				cb_writeText_Parameters = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLIIL_V(n_WriteText_Ljava_lang_String_IILhoneywell_printer_ParametersFP_));
			return cb_writeText_Parameters;
		}

		/// <summary>
		/// Converts the text and parameters and then calls the four-argument virtual overload, not
		/// the three-argument one.
		/// </summary>
		static void n_WriteText_Ljava_lang_String_IILhoneywell_printer_ParametersFP_(IntPtr jnienv, IntPtr native__this, IntPtr native_textString, int row, int col, IntPtr native_parameters) {
			var __this = Self(jnienv, native__this);
			var textString = JNIEnv.GetString(native_textString, JniHandleOwnership.DoNotTransfer);
			__this.WriteText(textString, row, col, ToParameters(native_parameters));
		}

		/// <summary>
		/// Four arguments: text, row, col and parameters.
		/// </summary>
		[Register("writeText", "(Ljava/lang/String;IILhoneywell/printer/ParametersFP;)V", "GetWriteText_Ljava_lang_String_IILhoneywell_printer_ParametersFP_Handler")]
		public virtual unsafe void WriteText(string textString, int row, int col, ParametersFP parameters) {
			IntPtr native_textString = JNIEnv.NewString(textString);
			try {
				// Four slots; the parameters handle takes the last one.
				JniArgumentValue* __args = stackalloc JniArgumentValue[4];
				__args[0] = new JniArgumentValue(native_textString);
				__args[1] = new JniArgumentValue(row);
				__args[2] = new JniArgumentValue(col);
				__args[3] = new JniArgumentValue(HandleOf(parameters));
				_members.InstanceMethods.InvokeVirtualVoidMethod("writeText.(Ljava/lang/String;IILhoneywell/printer/ParametersFP;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef(native_textString);
				GC.KeepAlive(parameters);
			}
		}

		/// <summary>
		/// Wraps the Java enum nested in DocumentFP that WriteBarCode, WriteBarCodeHIBC and the two
		/// Rss14 methods take. No Java wrapper is generated because the Java enum already exists.
		/// </summary>
		[Register("honeywell/printer/DocumentFP$BarcodeType", DoNotGenerateAcw = true)]
		public sealed class BarcodeType : Java.Lang.Enum {

			/// <summary>
			/// Lookup table for the enum class, separate from DocumentFP's.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers("honeywell/printer/DocumentFP$BarcodeType", typeof(BarcodeType));

			/// <summary>
			/// Reads the named static field using a key made of the field name, a dot and the
			/// enum's JNI type signature. Ownership of the local reference passes to the returned
			/// wrapper.
			/// </summary>
			static BarcodeType Field(string fieldName) {
				return Java.Lang.Object.GetObject<BarcodeType>(_members.StaticFields.GetObjectValue(fieldName + ".Lhoneywell/printer/DocumentFP$BarcodeType;").Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Every constant property calls Field on each access; nothing is cached on the managed
			/// side, so using a property in a loop repeats the JNI field read each time.
			/// </summary>
			[Register("ADDON2")]
			public static BarcodeType Addon2 { get { return Field("ADDON2"); } }

			[Register("ADDON5")]
			public static BarcodeType Addon5 { get { return Field("ADDON5"); } }

			[Register("AZTEC")]
			public static BarcodeType Aztec { get { return Field("AZTEC"); } }

			[Register("C2OF5")]
			public static BarcodeType C2of5 { get { return Field("C2OF5"); } }

			[Register("C2OF5IND")]
			public static BarcodeType C2of5ind { get { return Field("C2OF5IND"); } }

			[Register("C2OF5INDC")]
			public static BarcodeType C2of5indc { get { return Field("C2OF5INDC"); } }

			[Register("CODABAR")]
			public static BarcodeType Codabar { get { return Field("CODABAR"); } }

			[Register("CODE11")]
			public static BarcodeType Code11 { get { return Field("CODE11"); } }

			[Register("CODE128")]
			public static BarcodeType Code128 { get { return Field("CODE128"); } }

			[Register("CODE128A")]
			public static BarcodeType Code128a { get { return Field("CODE128A"); } }

			[Register("CODE128B")]
			public static BarcodeType Code128b { get { return Field("CODE128B"); } }

			[Register("CODE128C")]
			public static BarcodeType Code128c { get { return Field("CODE128C"); } }

			[Register("CODE16K")]
			public static BarcodeType Code16k { get { return Field("CODE16K"); } }

			[Register("CODE39")]
			public static BarcodeType Code39 { get { return Field("CODE39"); } }

			[Register("CODE39A")]
			public static BarcodeType Code39a { get { return Field("CODE39A"); } }

			[Register("CODE39C")]
			public static BarcodeType Code39c { get { return Field("CODE39C"); } }

			[Register("CODE49")]
			public static BarcodeType Code49 { get { return Field("CODE49"); } }

			[Register("CODE93")]
			public static BarcodeType Code93 { get { return Field("CODE93"); } }

			[Register("DATAMATRIX")]
			public static BarcodeType Datamatrix { get { return Field("DATAMATRIX"); } }

			[Register("DEFAULT")]
			public static BarcodeType Default { get { return Field("DEFAULT"); } }

			[Register("DOTCODE")]
			public static BarcodeType Dotcode { get { return Field("DOTCODE"); } }

			[Register("DUN")]
			public static BarcodeType Dun { get { return Field("DUN"); } }

			[Register("EAN128")]
			public static BarcodeType Ean128 { get { return Field("EAN128"); } }

			[Register("EAN128A")]
			public static BarcodeType Ean128a { get { return Field("EAN128A"); } }

			[Register("EAN128B")]
			public static BarcodeType Ean128b { get { return Field("EAN128B"); } }

			[Register("EAN128C")]
			public static BarcodeType Ean128c { get { return Field("EAN128C"); } }

			/// <summary>
			/// Java names with underscores become PascalCase without them, such as EAN128_CCAB to
			/// Ean128Ccab. The Register attribute keeps the Java spelling, which is also the name
			/// ValueOf expects.
			/// </summary>
			[Register("EAN128_CCAB")]
			public static BarcodeType Ean128Ccab { get { return Field("EAN128_CCAB"); } }

			[Register("EAN128_CCC")]
			public static BarcodeType Ean128Ccc { get { return Field("EAN128_CCC"); } }

			[Register("EAN13")]
			public static BarcodeType Ean13 { get { return Field("EAN13"); } }

			[Register("EAN13_CC")]
			public static BarcodeType Ean13Cc { get { return Field("EAN13_CC"); } }

			[Register("EAN8")]
			public static BarcodeType Ean8 { get { return Field("EAN8"); } }

			[Register("EAN8_CC")]
			public static BarcodeType Ean8Cc { get { return Field("EAN8_CC"); } }

			[Register("GRIDMATRIX")]
			public static BarcodeType Gridmatrix { get { return Field("GRIDMATRIX"); } }

			[Register("HIBC128")]
			public static BarcodeType Hibc128 { get { return Field("HIBC128"); } }

			[Register("HIBC39")]
			public static BarcodeType Hibc39 { get { return Field("HIBC39"); } }

			[Register("INT2OF5")]
			public static BarcodeType Int2of5 { get { return Field("INT2OF5"); } }

			[Register("INT2OF5A")]
			public static BarcodeType Int2of5a { get { return Field("INT2OF5A"); } }

			[Register("INT2OF5C")]
			public static BarcodeType Int2of5c { get { return Field("INT2OF5C"); } }

			[Register("ISBT128")]
			public static BarcodeType Isbt128 { get { return Field("ISBT128"); } }

			[Register("MAXICODE")]
			public static BarcodeType Maxicode { get { return Field("MAXICODE"); } }

			[Register("MICROPDF417")]
			public static BarcodeType Micropdf417 { get { return Field("MICROPDF417"); } }

			[Register("MSI")]
			public static BarcodeType Msi { get { return Field("MSI"); } }

			[Register("PDF417")]
			public static BarcodeType Pdf417 { get { return Field("PDF417"); } }

			[Register("PLANET")]
			public static BarcodeType Planet { get { return Field("PLANET"); } }

			[Register("PLESSEY")]
			public static BarcodeType Plessey { get { return Field("PLESSEY"); } }

			[Register("POSTNET")]
			public static BarcodeType Postnet { get { return Field("POSTNET"); } }

			[Register("QRCODE")]
			public static BarcodeType Qrcode { get { return Field("QRCODE"); } }

			[Register("RSS14")]
			public static BarcodeType Rss14 { get { return Field("RSS14"); } }

			[Register("RSS14E")]
			public static BarcodeType Rss14e { get { return Field("RSS14E"); } }

			[Register("RSS14ES")]
			public static BarcodeType Rss14es { get { return Field("RSS14ES"); } }

			[Register("RSS14L")]
			public static BarcodeType Rss14l { get { return Field("RSS14L"); } }

			[Register("RSS14S")]
			public static BarcodeType Rss14s { get { return Field("RSS14S"); } }

			[Register("RSS14SO")]
			public static BarcodeType Rss14so { get { return Field("RSS14SO"); } }

			[Register("RSS14T")]
			public static BarcodeType Rss14t { get { return Field("RSS14T"); } }

			[Register("SCCADDON")]
			public static BarcodeType Sccaddon { get { return Field("SCCADDON"); } }

			[Register("UCC128")]
			public static BarcodeType Ucc128 { get { return Field("UCC128"); } }

			[Register("UPCA")]
			public static BarcodeType Upca { get { return Field("UPCA"); } }

			[Register("UPCA_CC")]
			public static BarcodeType UpcaCc { get { return Field("UPCA_CC"); } }

			[Register("UPCE")]
			public static BarcodeType Upce { get { return Field("UPCE"); } }

			[Register("UPCE_CC")]
			public static BarcodeType UpceCc { get { return Field("UPCE_CC"); } }

			[Register("UPCSCC")]
			public static BarcodeType Upcscc { get { return Field("UPCSCC"); } }

			[Register("USPS4CB")]
			public static BarcodeType Usps4cb { get { return Field("USPS4CB"); } }

			/// <summary>
			/// Raw JNI handle of the Java enum class.
			/// </summary>
			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			protected override Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so code outside this assembly gets instances only from the static
			/// accessors or from Java.
			/// </summary>
			internal BarcodeType(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
			}

			/// <summary>
			/// Java's valueOf for enums. The name must match a Java constant exactly, such as
			/// "CODE128" rather than the C# property name "Code128"; an unknown name makes Java
			/// throw IllegalArgumentException.
			/// </summary>
			[Register("valueOf", "(Ljava/lang/String;)Lhoneywell/printer/DocumentFP$BarcodeType;", "")]
			public static unsafe BarcodeType ValueOf(string name) {
				IntPtr native_name = JNIEnv.NewString(name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					__args[0] = new JniArgumentValue(native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lhoneywell/printer/DocumentFP$BarcodeType;", __args);
					// Wraps the returned constant and takes ownership of its local reference.
					return Java.Lang.Object.GetObject<BarcodeType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the temporary Java copy of name, even if valueOf threw.
					JNIEnv.DeleteLocalRef(native_name);
				}
			}

			/// <summary>
			/// Returns all constants in Java declaration order; Java builds a new array on each
			/// call.
			/// </summary>
			[Register("values", "()[Lhoneywell/printer/DocumentFP$BarcodeType;", "")]
			public static unsafe BarcodeType[] Values() {
				var __rm = _members.StaticMethods.InvokeObjectMethod("values.()[Lhoneywell/printer/DocumentFP$BarcodeType;", null);
				// Copies the Java array into a managed array of wrappers and releases the local
				// reference.
				return (BarcodeType[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(BarcodeType));
			}
		}

		/// <summary>
		/// Wraps the Java enum that both WriteImageRaw overloads take to describe the image bytes.
		/// </summary>
		[Register("honeywell/printer/DocumentFP$ImageType", DoNotGenerateAcw = true)]
		public sealed class ImageType : Java.Lang.Enum {

			static readonly JniPeerMembers _members = new XAPeerMembers("honeywell/printer/DocumentFP$ImageType", typeof(ImageType));

			/// <summary>
			/// Same static-field read as BarcodeType.Field, keyed with the ImageType signature.
			/// </summary>
			static ImageType Field(string fieldName) {
				return Java.Lang.Object.GetObject<ImageType>(_members.StaticFields.GetObjectValue(fieldName + ".Lhoneywell/printer/DocumentFP$ImageType;").Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// These Java names keep mixed case and underscores, and ValueOf needs them exactly as
			/// written, such as "BMP_8Bit".
			/// </summary>
			[Register("BMPFlipped_8Bit")]
			public static ImageType BMPFlipped8Bit { get { return Field("BMPFlipped_8Bit"); } }

			[Register("BMP_8Bit")]
			public static ImageType BMP8Bit { get { return Field("BMP_8Bit"); } }

			[Register("Other")]
			public static ImageType Other { get { return Field("Other"); } }

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			protected override Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal constructor, as for BarcodeType.
			/// </summary>
			internal ImageType(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
			}

			/// <summary>
			/// Names are matched exactly by Java, so a name with different case, such as
			/// "bmp_8bit", is rejected.
			/// </summary>
			[Register("valueOf", "(Ljava/lang/String;)Lhoneywell/printer/DocumentFP$ImageType;", "")]
			public static unsafe ImageType ValueOf(string name) {
				IntPtr native_name = JNIEnv.NewString(name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					__args[0] = new JniArgumentValue(native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lhoneywell/printer/DocumentFP$ImageType;", __args);
					return Java.Lang.Object.GetObject<ImageType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef(native_name);
				}
			}

			/// <summary>
			/// Three constants are declared in this wrapper; Values returns whatever the Java enum
			/// actually holds.
			/// </summary>
			[Register("values", "()[Lhoneywell/printer/DocumentFP$ImageType;", "")]
			public static unsafe ImageType[] Values() {
				var __rm = _members.StaticMethods.InvokeObjectMethod("values.()[Lhoneywell/printer/DocumentFP$ImageType;", null);
				return (ImageType[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(ImageType));
			}
		}

		/// <summary>
		/// Wraps the Java enum that WriteBarCodeQRCode takes as its securityLevel argument.
		/// </summary>
		[Register("honeywell/printer/DocumentFP$QRCodeLevel", DoNotGenerateAcw = true)]
		public sealed class QRCodeLevel : Java.Lang.Enum {

			static readonly JniPeerMembers _members = new XAPeerMembers("honeywell/printer/DocumentFP$QRCodeLevel", typeof(QRCodeLevel));

			/// <summary>
			/// Same static-field read as the other enums, keyed with the QRCodeLevel signature.
			/// </summary>
			static QRCodeLevel Field(string fieldName) {
				return Java.Lang.Object.GetObject<QRCodeLevel>(_members.StaticFields.GetObjectValue(fieldName + ".Lhoneywell/printer/DocumentFP$QRCodeLevel;").Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// The constants are single letters declared here in alphabetical order, which need not
			/// be the Java declaration order that Values returns.
			/// </summary>
			[Register("H")]
			public static QRCodeLevel H { get { return Field("H"); } }

			[Register("L")]
			public static QRCodeLevel L { get { return Field("L"); } }

			[Register("M")]
			public static QRCodeLevel M { get { return Field("M"); } }

			[Register("Q")]
			public static QRCodeLevel Q { get { return Field("Q"); } }

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			protected override Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal QRCodeLevel(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
			}

			/// <summary>
			/// Reads getValue from the Java constant on every access; the number it returns is
			/// defined by the Java enum, not here.
			/// </summary>
			public unsafe int Value {
				// The connector is empty, so this getter has no callback path and cannot be
				// overridden from C#; the sealed class rules that out anyway.
				[Register("getValue", "()I", "")]
				get {
					// Called through the abstract-method path, which always dispatches virtually
					// on the Java object.
					return _members.InstanceMethods.InvokeAbstractInt32Method("getValue.()I", this, null);
				}
			}

			/// <summary>
			/// Same exact-name rule as the other ValueOf methods, so the argument must be a single
			/// letter such as "H" or "Q".
			/// </summary>
			[Register("valueOf", "(Ljava/lang/String;)Lhoneywell/printer/DocumentFP$QRCodeLevel;", "")]
			public static unsafe QRCodeLevel ValueOf(string name) {
				IntPtr native_name = JNIEnv.NewString(name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					__args[0] = new JniArgumentValue(native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lhoneywell/printer/DocumentFP$QRCodeLevel;", __args);
					return Java.Lang.Object.GetObject<QRCodeLevel>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef(native_name);
				}
			}

			/// <summary>
			/// Returns the levels in Java declaration order as a new managed array of wrappers.
			/// </summary>
			[Register("values", "()[Lhoneywell/printer/DocumentFP$QRCodeLevel;", "")]
			public static unsafe QRCodeLevel[] Values() {
				var __rm = _members.StaticMethods.InvokeObjectMethod("values.()[Lhoneywell/printer/DocumentFP$QRCodeLevel;", null);
				return (QRCodeLevel[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(QRCodeLevel));
			}
		}
	}
}

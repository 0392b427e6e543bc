/*
 * Exposes a Java printing-parameters object to C# by holding a JNI reference to it and forwarding
 * each property read or write to the matching Java getter or setter through the shared _members
 * table, which resolves Java members from name-and-signature keys. Calls also run the other way:
 * for the virtual members, a lazily built delegate, reached through the handler named in the
 * Register attribute, lets Java call an n_ static method that finds the managed peer and runs the
 * C# member, so a managed subclass override also answers Java callers. Object-typed values cross
 * as JNI handles: getters wrap the returned local reference, and setters pass the wrapper's handle
 * (or zero for null) and keep the argument alive until the call returns. The nested Alignment and
 * Rotation types wrap Java enums whose constants are read as static fields, and CharacterSet wraps
 * a Java object built from two strings. Members forward through this instance's handle, so a
 * constructor sets it before any other call.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Honeywell.Printer {
	/// <summary>
	/// Binds this class to an existing Java class by its JNI name; DoNotGenerateAcw stops the build
	/// from emitting a Java callable wrapper for it, because the Java type already exists and this
	/// C# type only fronts it.
	/// </summary>
	[global::Android.Runtime.Register ("honeywell/printer/ParametersFP", DoNotGenerateAcw=true)]
	public class ParametersFP : global::Honeywell.Printer.Parameters {

		/// <summary>
		/// JNI handle of the Java class, taken from the shared _members table rather than looked up
		/// again; the nested types hide this member with a class_ref for their own Java classes.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}


		/// <summary>
		/// Mirrors the Java constant FP_FONT_DEFAULT. Because it is a C# const, its text is copied
		/// into each assembly that uses it when that assembly compiles, so a different value on the
		/// Java side reaches callers only after they are rebuilt.
		/// </summary>
		[global::Android.Runtime.Register ("FP_FONT_DEFAULT")]
		public const string FpFontDefault = @"Univers";

		/// <summary>
		/// Gives the Java.Interop invoke helpers this type's member table; they compare the
		/// instance's runtime type with the table's managed type to choose a virtual call for the
		/// exact type or a non-virtual one for a managed subclass, which keeps a subclass override
		/// that calls base from recursing into itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle the runtime uses as this type's dispatch threshold; hidden from
		/// debuggers and editors because callers never need it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass; together they mark where this binding ends and
		/// managed subclasses begin.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for when the runtime needs a managed peer for a
		/// reference; transfer says whether the wrapper takes over that reference (for example
		/// TransferLocalRef) or leaves it with its owner (DoNotTransfer).
		/// </summary>
		protected ParametersFP (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Per-type cache created once from the Java class name and this managed type; member IDs
		/// are resolved from the name-and-signature keys on first use and then reused, so a key
		/// that matches no Java member fails at the call that uses it, not when the type loads.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("honeywell/printer/ParametersFP", typeof (ParametersFP));

		/// <summary>
		/// Creates a new Java object with its no-argument constructor and binds this wrapper to it;
		/// the base call starts with no handle so the steps below decide what to do.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ParametersFP () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the Java object came first and the runtime is running
			// this constructor to build its managed peer; creating a second Java object would
			// leave that one unbound, so the constructor stops.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// Passing GetType() rather than this class means a managed subclass gets an object
				// of its own Java wrapper class; the call hands back a JNI local reference.
				JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The wrapper takes over that local reference and keeps a lasting one of its own;
				// the handle has to be set before FinishCreateInstance, which runs against this
				// instance.
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same "()V" signature used to start it; when the
				// object was only allocated for a subclass, this is the step where the Java
				// constructor runs.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Static slot for the native callback behind the BarCodeHeight getter; being static keeps
		/// the delegate reachable, so the garbage collector cannot free it while Java may still
		/// call through it.
		/// </summary>
		static Delegate cb_getBarCodeHeight;
		/// <summary>
		/// Found by name: it is the third argument of the getter's Register attribute, and the
		/// runtime calls it when a managed subclass registers its Java native methods, so renaming
		/// it without changing that string breaks registration.
		/// </summary>
		private static Delegate GetGetBarCodeHeightHandler ()
		{
			// Lazy and unlocked; two threads racing here may each build a delegate, but both
			// forward to n_GetBarCodeHeight the same way. CreateDelegate wraps the target so a
			// managed exception is reported to Java instead of unwinding through native frames.
			if (cb_getBarCodeHeight == null)
				cb_getBarCodeHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBarCodeHeight);
			return cb_getBarCodeHeight;
		}

		/// <summary>
		/// Java calls this with its JNI environment pointer and a reference to the Java object.
		/// GetObject finds or creates the managed peer without taking ownership, since the
		/// reference belongs to the calling JNI frame; reading the virtual property then runs a
		/// managed override if there is one.
		/// </summary>
		static int n_GetBarCodeHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BarCodeHeight;
		}

		static Delegate cb_setBarCodeHeight_I;
		private static Delegate GetSetBarCodeHeight_IHandler ()
		{
			if (cb_setBarCodeHeight_I == null)
				cb_setBarCodeHeight_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetBarCodeHeight_I);
			return cb_setBarCodeHeight_I;
		}

		/// <summary>
		/// Counterpart for writes: the int from Java goes to the virtual setter unchanged, so an
		/// override can inspect or replace it before, or instead of, forwarding to Java.
		/// </summary>
		static void n_SetBarCodeHeight_I (IntPtr jnienv, IntPtr native__this, int value)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.BarCodeHeight = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// Nothing is stored on the C# side: each get and set is one JNI call, so the value is
		/// whatever the Java object holds at that moment, and no range check happens here.
		/// </summary>
		public virtual unsafe int BarCodeHeight {
			[global::Android.Runtime.Register ("getBarCodeHeight", "()I", "GetGetBarCodeHeightHandler")]
			get {
				try {
					// The key joins the Java method name and its JNI signature, no arguments
					// returning int; it must match the Java method exactly or the lookup fails the
					// first time the getter runs.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getBarCodeHeight.()I", this, null);
					return __rm;
				} finally {
				}
			}

			[global::Android.Runtime.Register ("setBarCodeHeight", "(I)V", "GetSetBarCodeHeight_IHandler")]
			set {
				const string __id = "setBarCodeHeight.(I)V";
				try {
					// A one-slot argument array on the stack carries the int; it needs no freeing
					// and disappears when the setter returns. The other single-argument setters
					// below use the same shape.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Same lazy callback pattern as BarCodeHeight, for a boolean; the Java getter uses an is
		/// prefix, which is why the slot, handler and Register strings say isBarFontEnable.
		/// </summary>
		static Delegate cb_isBarFontEnable;
		private static Delegate GetIsBarFontEnableHandler ()
		{
			if (cb_isBarFontEnable == null)
				cb_isBarFontEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsBarFontEnable);
			return cb_isBarFontEnable;
		}

		static bool n_IsBarFontEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BarFontEnable;
		}

		static Delegate cb_setBarFontEnable_Z;
		private static Delegate GetSetBarFontEnable_ZHandler ()
		{
			if (cb_setBarFontEnable_Z == null)
				cb_setBarFontEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetBarFontEnable_Z);
			return cb_setBarFontEnable_Z;
		}

		/// <summary>
		/// The parameter is named enable but is handled exactly like value elsewhere: it goes
		/// straight to the managed BarFontEnable setter.
		/// </summary>
		static void n_SetBarFontEnable_Z (IntPtr jnienv, IntPtr native__this, bool enable)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.BarFontEnable = enable;
		}
#pragma warning restore 0169

		public virtual unsafe bool BarFontEnable {
			[global::Android.Runtime.Register ("isBarFontEnable", "()Z", "GetIsBarFontEnableHandler")]
			get {
				try {
					// The JNI boolean result comes back as a C# bool through
					// InvokeVirtualBooleanMethod.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isBarFontEnable.()Z", this, null);
					return __rm;
				} finally {
				}
			}

			[global::Android.Runtime.Register ("setBarFontEnable", "(Z)V", "GetSetBarFontEnable_ZHandler")]
			set {
				const string __id = "setBarFontEnable.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback slot and handler for the horizontal insert offset; the wiring matches
		/// BarCodeHeight and only the Java names differ.
		/// </summary>
		static Delegate cb_getBarFontHorizontalInsertOffset;
		private static Delegate GetGetBarFontHorizontalInsertOffsetHandler ()
		{
			if (cb_getBarFontHorizontalInsertOffset == null)
				cb_getBarFontHorizontalInsertOffset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBarFontHorizontalInsertOffset);
			return cb_getBarFontHorizontalInsertOffset;
		}

		static int n_GetBarFontHorizontalInsertOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BarFontHorizontalInsertOffset;
		}

		static Delegate cb_setBarFontHorizontalInsertOffset_I;
		private static Delegate GetSetBarFontHorizontalInsertOffset_IHandler ()
		{
			if (cb_setBarFontHorizontalInsertOffset_I == null)
				cb_setBarFontHorizontalInsertOffset_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetBarFontHorizontalInsertOffset_I);
			return cb_setBarFontHorizontalInsertOffset_I;
		}

		static void n_SetBarFontHorizontalInsertOffset_I (IntPtr jnienv, IntPtr native__this, int value)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.BarFontHorizontalInsertOffset = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int offset forwarded unchanged in both directions; negative or oversized values are not
		/// filtered here and reach the Java setter as given.
		/// </summary>
		public virtual unsafe int BarFontHorizontalInsertOffset {
			[global::Android.Runtime.Register ("getBarFontHorizontalInsertOffset", "()I", "GetGetBarFontHorizontalInsertOffsetHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getBarFontHorizontalInsertOffset.()I", this, null);
					return __rm;
				} finally {
				}
			}

			[global::Android.Runtime.Register ("setBarFontHorizontalInsertOffset", "(I)V", "GetSetBarFontHorizontalInsertOffset_IHandler")]
			set {
				const string __id = "setBarFontHorizontalInsertOffset.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The getter callback returns an object, so its delegate hands back a JNI reference
		/// instead of a primitive.
		/// </summary>
		static Delegate cb_getBarFontInsertPoint;
		private static Delegate GetGetBarFontInsertPointHandler ()
		{
			if (cb_getBarFontInsertPoint == null)
				cb_getBarFontInsertPoint = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBarFontInsertPoint);
			return cb_getBarFontInsertPoint;
		}

		/// <summary>
		/// ToLocalJniHandle makes a new local reference from the managed Alignment, giving Java a
		/// reference of its own rather than the wrapper's handle.
		/// </summary>
		static IntPtr n_GetBarFontInsertPoint (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.BarFontInsertPoint);
		}

		static Delegate cb_setBarFontInsertPoint_Lhoneywell_printer_ParametersFP_Alignment_;
		private static Delegate GetSetBarFontInsertPoint_Lhoneywell_printer_ParametersFP_Alignment_Handler ()
		{
			if (cb_setBarFontInsertPoint_Lhoneywell_printer_ParametersFP_Alignment_ == null)
				cb_setBarFontInsertPoint_Lhoneywell_printer_ParametersFP_Alignment_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBarFontInsertPoint_Lhoneywell_printer_ParametersFP_Alignment_);
			return cb_setBarFontInsertPoint_Lhoneywell_printer_ParametersFP_Alignment_;
		}

		/// <summary>
		/// The Java object and the Alignment argument both arrive as references owned by the
		/// incoming call, so both lookups use DoNotTransfer and neither wrapper deletes them.
		/// </summary>
		static void n_SetBarFontInsertPoint_Lhoneywell_printer_ParametersFP_Alignment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_alignment)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Honeywell.Printer.ParametersFP.Alignment? alignment = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP.Alignment> (native_alignment, JniHandleOwnership.DoNotTransfer)!;
			__this.BarFontInsertPoint = alignment;
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds an Alignment reached through its own Java getter and setter, separate from the
		/// value read by GetAlignment and written by SetAlignment, although both use the same enum
		/// type.
		/// </summary>
		public virtual unsafe global::Honeywell.Printer.ParametersFP.Alignment? BarFontInsertPoint {
			[global::Android.Runtime.Register ("getBarFontInsertPoint", "()Lhoneywell/printer/ParametersFP$Alignment;", "GetGetBarFontInsertPointHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getBarFontInsertPoint.()Lhoneywell/printer/ParametersFP$Alignment;", this, null);
					// TransferLocalRef lets the returned wrapper take over the local reference
					// from the call, so none is left behind in this JNI frame.
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP.Alignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[global::Android.Runtime.Register ("setBarFontInsertPoint", "(Lhoneywell/printer/ParametersFP$Alignment;)V", "GetSetBarFontInsertPoint_Lhoneywell_printer_ParametersFP_Alignment_Handler")]
			set {
				const string __id = "setBarFontInsertPoint.(Lhoneywell/printer/ParametersFP$Alignment;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null is sent to Java as a zero handle; otherwise the wrapper's existing
					// handle is passed without making a new reference. The cast to object makes
					// the null test skip any user-defined equality operator.
					__args [0] = new JniArgumentValue ((object) value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable until the JNI call returns, so its wrapper cannot be
					// collected and its Java reference released while Java still holds the raw
					// handle taken from it.
					GC.KeepAlive (value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback slot and handler for BarFontOffset, wired the same way as BarCodeHeight.
		/// </summary>
		static Delegate cb_getBarFontOffset;
		private static Delegate GetGetBarFontOffsetHandler ()
		{
			if (cb_getBarFontOffset == null)
				cb_getBarFontOffset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBarFontOffset);
			return cb_getBarFontOffset;
		}

		static int n_GetBarFontOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BarFontOffset;
		}

		static Delegate cb_setBarFontOffset_I;
		private static Delegate GetSetBarFontOffset_IHandler ()
		{
			if (cb_setBarFontOffset_I == null)
				cb_setBarFontOffset_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetBarFontOffset_I);
			return cb_setBarFontOffset_I;
		}

		static void n_SetBarFontOffset_I (IntPtr jnienv, IntPtr native__this, int value)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.BarFontOffset = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int forwarded to Java in both directions, with no caching or checking on the C# side.
		/// </summary>
		public virtual unsafe int BarFontOffset {
			[global::Android.Runtime.Register ("getBarFontOffset", "()I", "GetGetBarFontOffsetHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getBarFontOffset.()I", this, null);
					return __rm;
				} finally {
				}
			}

			[global::Android.Runtime.Register ("setBarFontOffset", "(I)V", "GetSetBarFontOffset_IHandler")]
			set {
				const string __id = "setBarFontOffset.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback slot and handler for the vertical insert offset, matching the horizontal one.
		/// </summary>
		static Delegate cb_getBarFontVerticalInsertOffset;
		private static Delegate GetGetBarFontVerticalInsertOffsetHandler ()
		{
			if (cb_getBarFontVerticalInsertOffset == null)
				cb_getBarFontVerticalInsertOffset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBarFontVerticalInsertOffset);
			return cb_getBarFontVerticalInsertOffset;
		}

		static int n_GetBarFontVerticalInsertOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BarFontVerticalInsertOffset;
		}

		static Delegate cb_setBarFontVerticalInsertOffset_I;
		private static Delegate GetSetBarFontVerticalInsertOffset_IHandler ()
		{
			if (cb_setBarFontVerticalInsertOffset_I == null)
				cb_setBarFontVerticalInsertOffset_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetBarFontVerticalInsertOffset_I);
			return cb_setBarFontVerticalInsertOffset_I;
		}

		static void n_SetBarFontVerticalInsertOffset_I (IntPtr jnienv, IntPtr native__this, int value)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.BarFontVerticalInsertOffset = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// Vertical companion of BarFontHorizontalInsertOffset; the two go through separate Java
		/// methods, so setting one here does not call the other.
		/// </summary>
		public virtual unsafe int BarFontVerticalInsertOffset {
			[global::Android.Runtime.Register ("getBarFontVerticalInsertOffset", "()I", "GetGetBarFontVerticalInsertOffsetHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getBarFontVerticalInsertOffset.()I", this, null);
					return __rm;
				} finally {
				}
			}

			[global::Android.Runtime.Register ("setBarFontVerticalInsertOffset", "(I)V", "GetSetBarFontVerticalInsertOffset_IHandler")]
			set {
				const string __id = "setBarFontVerticalInsertOffset.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Boolean callback pair for Barcode2DHumanReadable, wired like BarFontEnable.
		/// </summary>
		static Delegate cb_isBarcode2DHumanReadable;
		private static Delegate GetIsBarcode2DHumanReadableHandler ()
		{
			if (cb_isBarcode2DHumanReadable == null)
				cb_isBarcode2DHumanReadable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsBarcode2DHumanReadable);
			return cb_isBarcode2DHumanReadable;
		}

		static bool n_IsBarcode2DHumanReadable (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Barcode2DHumanReadable;
		}

		static Delegate cb_setBarcode2DHumanReadable_Z;
		private static Delegate GetSetBarcode2DHumanReadable_ZHandler ()
		{
			if (cb_setBarcode2DHumanReadable_Z == null)
				cb_setBarcode2DHumanReadable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetBarcode2DHumanReadable_Z);
			return cb_setBarcode2DHumanReadable_Z;
		}

		/// <summary>
		/// Whatever the parameter is called, the bool goes straight to the managed setter.
		/// </summary>
		static void n_SetBarcode2DHumanReadable_Z (IntPtr jnienv, IntPtr native__this, bool mBarcode2DHumanReadable)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Barcode2DHumanReadable = mBarcode2DHumanReadable;
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java getter uses the is prefix, matching the ()Z signature of a boolean return.
		/// </summary>
		public virtual unsafe bool Barcode2DHumanReadable {
			[global::Android.Runtime.Register ("isBarcode2DHumanReadable", "()Z", "GetIsBarcode2DHumanReadableHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isBarcode2DHumanReadable.()Z", this, null);
					return __rm;
				} finally {
				}
			}

			[global::Android.Runtime.Register ("setBarcode2DHumanReadable", "(Z)V", "GetSetBarcode2DHumanReadable_ZHandler")]
			set {
				const string __id = "setBarcode2DHumanReadable.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback pair for BarcodeCharacterExclusion, wired like the other boolean properties.
		/// </summary>
		static Delegate cb_isBarcodeCharacterExclusion;
		private static Delegate GetIsBarcodeCharacterExclusionHandler ()
		{
			if (cb_isBarcodeCharacterExclusion == null)
				cb_isBarcodeCharacterExclusion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsBarcodeCharacterExclusion);
			return cb_isBarcodeCharacterExclusion;
		}

		static bool n_IsBarcodeCharacterExclusion (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BarcodeCharacterExclusion;
		}

		static Delegate cb_setBarcodeCharacterExclusion_Z;
		private static Delegate GetSetBarcodeCharacterExclusion_ZHandler ()
		{
			if (cb_setBarcodeCharacterExclusion_Z == null)
				cb_setBarcodeCharacterExclusion_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetBarcodeCharacterExclusion_Z);
			return cb_setBarcodeCharacterExclusion_Z;
		}

		/// <summary>
		/// The charExclusion parameter is simply the value handed to the managed setter.
		/// </summary>
		static void n_SetBarcodeCharacterExclusion_Z (IntPtr jnienv, IntPtr native__this, bool charExclusion)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.BarcodeCharacterExclusion = charExclusion;
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to isBarcodeCharacterExclusion and setBarcodeCharacterExclusion; the C# name
		/// drops the is prefix, as BarFontEnable and Inverse do.
		/// </summary>
		public virtual unsafe bool BarcodeCharacterExclusion {
			[global::Android.Runtime.Register ("isBarcodeCharacterExclusion", "()Z", "GetIsBarcodeCharacterExclusionHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isBarcodeCharacterExclusion.()Z", this, null);
					return __rm;
				} finally {
				}
			}

			[global::Android.Runtime.Register ("setBarcodeCharacterExclusion", "(Z)V", "GetSetBarcodeCharacterExclusion_ZHandler")]
			set {
				const string __id = "setBarcodeCharacterExclusion.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback pair for BarcodeEnlargement, an int with the same wiring as BarCodeHeight.
		/// </summary>
		static Delegate cb_getBarcodeEnlargement;
		private static Delegate GetGetBarcodeEnlargementHandler ()
		{
			if (cb_getBarcodeEnlargement == null)
				cb_getBarcodeEnlargement = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBarcodeEnlargement);
			return cb_getBarcodeEnlargement;
		}

		static int n_GetBarcodeEnlargement (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BarcodeEnlargement;
		}

		static Delegate cb_setBarcodeEnlargement_I;
		private static Delegate GetSetBarcodeEnlargement_IHandler ()
		{
			if (cb_setBarcodeEnlargement_I == null)
				cb_setBarcodeEnlargement_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetBarcodeEnlargement_I);
			return cb_setBarcodeEnlargement_I;
		}

		static void n_SetBarcodeEnlargement_I (IntPtr jnienv, IntPtr native__this, int value)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.BarcodeEnlargement = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int forwarded unchanged; zero or negative values are passed on to Java without a check
		/// here.
		/// </summary>
		public virtual unsafe int BarcodeEnlargement {
			[global::Android.Runtime.Register ("getBarcodeEnlargement", "()I", "GetGetBarcodeEnlargementHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getBarcodeEnlargement.()I", this, null);
					return __rm;
				} finally {
				}
			}

			[global::Android.Runtime.Register ("setBarcodeEnlargement", "(I)V", "GetSetBarcodeEnlargement_IHandler")]
			set {
				const string __id = "setBarcodeEnlargement.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback pair for BarcodeHeightOfEachRow.
		/// </summary>
		static Delegate cb_getBarcodeHeightOfEachRow;
		private static Delegate GetGetBarcodeHeightOfEachRowHandler ()
		{
			if (cb_getBarcodeHeightOfEachRow == null)
				cb_getBarcodeHeightOfEachRow = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBarcodeHeightOfEachRow);
			return cb_getBarcodeHeightOfEachRow;
		}

		static int n_GetBarcodeHeightOfEachRow (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BarcodeHeightOfEachRow;
		}

		static Delegate cb_setBarcodeHeightOfEachRow_I;
		private static Delegate GetSetBarcodeHeightOfEachRow_IHandler ()
		{
			if (cb_setBarcodeHeightOfEachRow_I == null)
				cb_setBarcodeHeightOfEachRow_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetBarcodeHeightOfEachRow_I);
			return cb_setBarcodeHeightOfEachRow_I;
		}

		static void n_SetBarcodeHeightOfEachRow_I (IntPtr jnienv, IntPtr native__this, int barcodeHeightOfEachRow)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.BarcodeHeightOfEachRow = barcodeHeightOfEachRow;
		}
#pragma warning restore 0169

		/// <summary>
		/// A separate Java value from BarCodeHeight, with its own methods; the capitalisation of
		/// each C# name follows its Java method name.
		/// </summary>
		public virtual unsafe int BarcodeHeightOfEachRow {
			[global::Android.Runtime.Register ("getBarcodeHeightOfEachRow", "()I", "GetGetBarcodeHeightOfEachRowHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getBarcodeHeightOfEachRow.()I", this, null);
					return __rm;
				} finally {
				}
			}

			[global::Android.Runtime.Register ("setBarcodeHeightOfEachRow", "(I)V", "GetSetBarcodeHeightOfEachRow_IHandler")]
			set {
				const string __id = "setBarcodeHeightOfEachRow.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback pair for BarcodeHeightSeparator, int-valued.
		/// </summary>
		static Delegate cb_getBarcodeHeightSeparator;
		private static Delegate GetGetBarcodeHeightSeparatorHandler ()
		{
			if (cb_getBarcodeHeightSeparator == null)
				cb_getBarcodeHeightSeparator = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBarcodeHeightSeparator);
			return cb_getBarcodeHeightSeparator;
		}

		static int n_GetBarcodeHeightSeparator (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BarcodeHeightSeparator;
		}

		static Delegate cb_setBarcodeHeightSeparator_I;
		private static Delegate GetSetBarcodeHeightSeparator_IHandler ()
		{
			if (cb_setBarcodeHeightSeparator_I == null)
				cb_setBarcodeHeightSeparator_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetBarcodeHeightSeparator_I);
			return cb_setBarcodeHeightSeparator_I;
		}

		static void n_SetBarcodeHeightSeparator_I (IntPtr jnienv, IntPtr native__this, int barcodeHeightSeparator)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.BarcodeHeightSeparator = barcodeHeightSeparator;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int forwarded to getBarcodeHeightSeparator and setBarcodeHeightSeparator as given.
		/// </summary>
		public virtual unsafe int BarcodeHeightSeparator {
			[global::Android.Runtime.Register ("getBarcodeHeightSeparator", "()I", "GetGetBarcodeHeightSeparatorHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getBarcodeHeightSeparator.()I", this, null);
					return __rm;
				} finally {
				}
			}

			[global::Android.Runtime.Register ("setBarcodeHeightSeparator", "(I)V", "GetSetBarcodeHeightSeparator_IHandler")]
			set {
				const string __id = "setBarcodeHeightSeparator.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The getter callback returns a char; its delegate differs from the int and bool ones only
		/// in the return type.
		/// </summary>
		static Delegate cb_getBarcodePaddingLinearAnd2D;
		private static Delegate GetGetBarcodePaddingLinearAnd2DHandler ()
		{
			if (cb_getBarcodePaddingLinearAnd2D == null)
				cb_getBarcodePaddingLinearAnd2D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_C) n_GetBarcodePaddingLinearAnd2D);
			return cb_getBarcodePaddingLinearAnd2D;
		}

		static char n_GetBarcodePaddingLinearAnd2D (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BarcodePaddingLinearAnd2D;
		}

		static Delegate cb_setBarcodePaddingLinearAnd2D_C;
		private static Delegate GetSetBarcodePaddingLinearAnd2D_CHandler ()
		{
			if (cb_setBarcodePaddingLinearAnd2D_C == null)
				cb_setBarcodePaddingLinearAnd2D_C = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPC_V) n_SetBarcodePaddingLinearAnd2D_C);
			return cb_setBarcodePaddingLinearAnd2D_C;
		}

		static void n_SetBarcodePaddingLinearAnd2D_C (IntPtr jnienv, IntPtr native__this, char paddingChar)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.BarcodePaddingLinearAnd2D = paddingChar;
		}
#pragma warning restore 0169

		/// <summary>
		/// A Java char and a C# char are both one 16-bit UTF-16 code unit, so the value crosses
		/// without conversion; a character outside the Basic Multilingual Plane needs two units and
		/// cannot fit in this property.
		/// </summary>
		public virtual unsafe char BarcodePaddingLinearAnd2D {
			[global::Android.Runtime.Register ("getBarcodePaddingLinearAnd2D", "()C", "GetGetBarcodePaddingLinearAnd2DHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualCharMethod ("getBarcodePaddingLinearAnd2D.()C", this, null);
					return __rm;
				} finally {
				}
			}

			[global::Android.Runtime.Register ("setBarcodePaddingLinearAnd2D", "(C)V", "GetSetBarcodePaddingLinearAnd2D_CHandler")]
			set {
				const string __id = "setBarcodePaddingLinearAnd2D.(C)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// JniArgumentValue takes a char directly, so the code unit goes through
					// untouched.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback pair for BarcodeRatio, which carries a BarRatioFP object instead of a
		/// primitive.
		/// </summary>
		static Delegate cb_getBarcodeRatio;
		private static Delegate GetGetBarcodeRatioHandler ()
		{
			if (cb_getBarcodeRatio == null)
				cb_getBarcodeRatio = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBarcodeRatio);
			return cb_getBarcodeRatio;
		}

		static IntPtr n_GetBarcodeRatio (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.BarcodeRatio);
		}

		static Delegate cb_setBarcodeRatio_Lhoneywell_printer_BarRatioFP_;
		private static Delegate GetSetBarcodeRatio_Lhoneywell_printer_BarRatioFP_Handler ()
		{
			if (cb_setBarcodeRatio_Lhoneywell_printer_BarRatioFP_ == null)
				cb_setBarcodeRatio_Lhoneywell_printer_BarRatioFP_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBarcodeRatio_Lhoneywell_printer_BarRatioFP_);
			return cb_setBarcodeRatio_Lhoneywell_printer_BarRatioFP_;
		}

		static void n_SetBarcodeRatio_Lhoneywell_printer_BarRatioFP_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ratio)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Honeywell.Printer.BarRatioFP ratio = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.BarRatioFP> (native_ratio, JniHandleOwnership.DoNotTransfer)!;
			__this.BarcodeRatio = ratio;
		}
#pragma warning restore 0169

		/// <summary>
		/// Object-valued like BarFontInsertPoint: the getter wraps the returned reference, and the
		/// setter passes the wrapper's handle, or a zero handle for null, and keeps the argument
		/// alive during the call.
		/// </summary>
		public virtual unsafe global::Honeywell.Printer.BarRatioFP? BarcodeRatio {
			[global::Android.Runtime.Register ("getBarcodeRatio", "()Lhoneywell/printer/BarRatioFP;", "GetGetBarcodeRatioHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getBarcodeRatio.()Lhoneywell/printer/BarRatioFP;", this, null);
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.BarRatioFP> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[global::Android.Runtime.Register ("setBarcodeRatio", "(Lhoneywell/printer/BarRatioFP;)V", "GetSetBarcodeRatio_Lhoneywell_printer_BarRatioFP_Handler")]
			set {
				const string __id = "setBarcodeRatio.(Lhoneywell/printer/BarRatioFP;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((object) value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback pair for BarcodeType, whose value type is an enum nested in DocumentFP rather
		/// than in this class.
		/// </summary>
		static Delegate cb_getBarcodeType;
		private static Delegate GetGetBarcodeTypeHandler ()
		{
			if (cb_getBarcodeType == null)
				cb_getBarcodeType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBarcodeType);
			return cb_getBarcodeType;
		}

		static IntPtr n_GetBarcodeType (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.BarcodeType);
		}

		static Delegate cb_setBarcodeType_Lhoneywell_printer_DocumentFP_BarcodeType_;
		private static Delegate GetSetBarcodeType_Lhoneywell_printer_DocumentFP_BarcodeType_Handler ()
		{
			if (cb_setBarcodeType_Lhoneywell_printer_DocumentFP_BarcodeType_ == null)
				cb_setBarcodeType_Lhoneywell_printer_DocumentFP_BarcodeType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBarcodeType_Lhoneywell_printer_DocumentFP_BarcodeType_);
			return cb_setBarcodeType_Lhoneywell_printer_DocumentFP_BarcodeType_;
		}

		static void n_SetBarcodeType_Lhoneywell_printer_DocumentFP_BarcodeType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_barcodeType)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Honeywell.Printer.DocumentFP.BarcodeType? barcodeType = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.DocumentFP.BarcodeType> (native_barcodeType, JniHandleOwnership.DoNotTransfer)!;
			__this.BarcodeType = barcodeType;
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature names the nested DocumentFP$BarcodeType class, with $ joining outer and
		/// nested names, so the value must wrap a Java object of that type.
		/// </summary>
		public virtual unsafe global::Honeywell.Printer.DocumentFP.BarcodeType? BarcodeType {
			[global::Android.Runtime.Register ("getBarcodeType", "()Lhoneywell/printer/DocumentFP$BarcodeType;", "GetGetBarcodeTypeHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getBarcodeType.()Lhoneywell/printer/DocumentFP$BarcodeType;", this, null);
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.DocumentFP.BarcodeType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[global::Android.Runtime.Register ("setBarcodeType", "(Lhoneywell/printer/DocumentFP$BarcodeType;)V", "GetSetBarcodeType_Lhoneywell_printer_DocumentFP_BarcodeType_Handler")]
			set {
				const string __id = "setBarcodeType.(Lhoneywell/printer/DocumentFP$BarcodeType;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((object) value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback pair for FontSize.
		/// </summary>
		static Delegate cb_getFontSize;
		private static Delegate GetGetFontSizeHandler ()
		{
			if (cb_getFontSize == null)
				cb_getFontSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetFontSize);
			return cb_getFontSize;
		}

		static int n_GetFontSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.FontSize;
		}

		static Delegate cb_setFontSize_I;
		private static Delegate GetSetFontSize_IHandler ()
		{
			if (cb_setFontSize_I == null)
				cb_setFontSize_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetFontSize_I);
			return cb_setFontSize_I;
		}

		static void n_SetFontSize_I (IntPtr jnienv, IntPtr native__this, int value)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.FontSize = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int passed to getFontSize and setFontSize as is; its unit is defined by the Java class.
		/// </summary>
		public virtual unsafe int FontSize {
			[global::Android.Runtime.Register ("getFontSize", "()I", "GetGetFontSizeHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getFontSize.()I", this, null);
					return __rm;
				} finally {
				}
			}

			[global::Android.Runtime.Register ("setFontSize", "(I)V", "GetSetFontSize_IHandler")]
			set {
				const string __id = "setFontSize.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback pair for FontSlant, also int-valued.
		/// </summary>
		static Delegate cb_getFontSlant;
		private static Delegate GetGetFontSlantHandler ()
		{
			if (cb_getFontSlant == null)
				cb_getFontSlant = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetFontSlant);
			return cb_getFontSlant;
		}

		static int n_GetFontSlant (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.FontSlant;
		}

		static Delegate cb_setFontSlant_I;
		private static Delegate GetSetFontSlant_IHandler ()
		{
			if (cb_setFontSlant_I == null)
				cb_setFontSlant_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetFontSlant_I);
			return cb_setFontSlant_I;
		}

		static void n_SetFontSlant_I (IntPtr jnienv, IntPtr native__this, int value)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.FontSlant = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int slant forwarded without change; what each number means is decided on the Java side.
		/// </summary>
		public virtual unsafe int FontSlant {
			[global::Android.Runtime.Register ("getFontSlant", "()I", "GetGetFontSlantHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getFontSlant.()I", this, null);
					return __rm;
				} finally {
				}
			}

			[global::Android.Runtime.Register ("setFontSlant", "(I)V", "GetSetFontSlant_IHandler")]
			set {
				const string __id = "setFontSlant.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback pair for Inverse.
		/// </summary>
		static Delegate cb_isInverse;
		private static Delegate GetIsInverseHandler ()
		{
			if (cb_isInverse == null)
				cb_isInverse = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsInverse);
			return cb_isInverse;
		}

		static bool n_IsInverse (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Inverse;
		}

		static Delegate cb_setInverse_Z;
		private static Delegate GetSetInverse_ZHandler ()
		{
			if (cb_setInverse_Z == null)
				cb_setInverse_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetInverse_Z);
			return cb_setInverse_Z;
		}

		static void n_SetInverse_Z (IntPtr jnienv, IntPtr native__this, bool enable)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Inverse = enable;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean forwarded to isInverse and setInverse.
		/// </summary>
		public virtual unsafe bool Inverse {
			[global::Android.Runtime.Register ("isInverse", "()Z", "GetIsInverseHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isInverse.()Z", this, null);
					return __rm;
				} finally {
				}
			}

			[global::Android.Runtime.Register ("setInverse", "(Z)V", "GetSetInverse_ZHandler")]
			set {
				const string __id = "setInverse.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback pair whose Java getter is getIsUnicode rather than isUnicode, so the slot and
		/// handler names follow getIsUnicode.
		/// </summary>
		static Delegate cb_getIsUnicode;
		private static Delegate GetGetIsUnicodeHandler ()
		{
			if (cb_getIsUnicode == null)
				cb_getIsUnicode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetIsUnicode);
			return cb_getIsUnicode;
		}

		static bool n_GetIsUnicode (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsUnicode;
		}

		static Delegate cb_setIsUnicode_Z;
		private static Delegate GetSetIsUnicode_ZHandler ()
		{
			if (cb_setIsUnicode_Z == null)
				cb_setIsUnicode_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetIsUnicode_Z);
			return cb_setIsUnicode_Z;
		}

		static void n_SetIsUnicode_Z (IntPtr jnienv, IntPtr native__this, bool value)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.IsUnicode = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// The C# name keeps Is because the Java getter is getIsUnicode; the Register strings must
		/// keep that exact name for the method lookup to succeed.
		/// </summary>
		public virtual unsafe bool IsUnicode {
			[global::Android.Runtime.Register ("getIsUnicode", "()Z", "GetGetIsUnicodeHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("getIsUnicode.()Z", this, null);
					return __rm;
				} finally {
				}
			}

			[global::Android.Runtime.Register ("setIsUnicode", "(Z)V", "GetSetIsUnicode_ZHandler")]
			set {
				const string __id = "setIsUnicode.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback pair for PrintDirection, which carries a Rotation enum value.
		/// </summary>
		static Delegate cb_getPrintDirection;
		private static Delegate GetGetPrintDirectionHandler ()
		{
			if (cb_getPrintDirection == null)
				cb_getPrintDirection = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPrintDirection);
			return cb_getPrintDirection;
		}

		static IntPtr n_GetPrintDirection (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.PrintDirection);
		}

		static Delegate cb_setPrintDirection_Lhoneywell_printer_ParametersFP_Rotation_;
		private static Delegate GetSetPrintDirection_Lhoneywell_printer_ParametersFP_Rotation_Handler ()
		{
			if (cb_setPrintDirection_Lhoneywell_printer_ParametersFP_Rotation_ == null)
				cb_setPrintDirection_Lhoneywell_printer_ParametersFP_Rotation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPrintDirection_Lhoneywell_printer_ParametersFP_Rotation_);
			return cb_setPrintDirection_Lhoneywell_printer_ParametersFP_Rotation_;
		}

		static void n_SetPrintDirection_Lhoneywell_printer_ParametersFP_Rotation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_printDirection)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Honeywell.Printer.ParametersFP.Rotation? printDirection = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP.Rotation> (native_printDirection, JniHandleOwnership.DoNotTransfer)!;
			__this.PrintDirection = printDirection;
		}
#pragma warning restore 0169

		/// <summary>
		/// Uses the nested Rotation enum; as with the other object-valued properties, null is sent
		/// as a zero handle and the argument stays alive until the call returns.
		/// </summary>
		public virtual unsafe global::Honeywell.Printer.ParametersFP.Rotation? PrintDirection {
			[global::Android.Runtime.Register ("getPrintDirection", "()Lhoneywell/printer/ParametersFP$Rotation;", "GetGetPrintDirectionHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPrintDirection.()Lhoneywell/printer/ParametersFP$Rotation;", this, null);
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP.Rotation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[global::Android.Runtime.Register ("setPrintDirection", "(Lhoneywell/printer/ParametersFP$Rotation;)V", "GetSetPrintDirection_Lhoneywell_printer_ParametersFP_Rotation_Handler")]
			set {
				const string __id = "setPrintDirection.(Lhoneywell/printer/ParametersFP$Rotation;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((object) value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback pair for WidthToHeightRatio, an int; BarcodeRatio is a separate, object-valued
		/// setting.
		/// </summary>
		static Delegate cb_getWidthToHeightRatio;
		private static Delegate GetGetWidthToHeightRatioHandler ()
		{
			if (cb_getWidthToHeightRatio == null)
				cb_getWidthToHeightRatio = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetWidthToHeightRatio);
			return cb_getWidthToHeightRatio;
		}

		static int n_GetWidthToHeightRatio (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.WidthToHeightRatio;
		}

		static Delegate cb_setWidthToHeightRatio_I;
		private static Delegate GetSetWidthToHeightRatio_IHandler ()
		{
			if (cb_setWidthToHeightRatio_I == null)
				cb_setWidthToHeightRatio_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetWidthToHeightRatio_I);
			return cb_setWidthToHeightRatio_I;
		}

		static void n_SetWidthToHeightRatio_I (IntPtr jnienv, IntPtr native__this, int value)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.WidthToHeightRatio = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int forwarded to getWidthToHeightRatio and setWidthToHeightRatio unchanged.
		/// </summary>
		public virtual unsafe int WidthToHeightRatio {
			[global::Android.Runtime.Register ("getWidthToHeightRatio", "()I", "GetGetWidthToHeightRatioHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getWidthToHeightRatio.()I", this, null);
					return __rm;
				} finally {
				}
			}

			[global::Android.Runtime.Register ("setWidthToHeightRatio", "(I)V", "GetSetWidthToHeightRatio_IHandler")]
			set {
				const string __id = "setWidthToHeightRatio.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Only the getter's callback comes before GetAlignment; the setter has its own pair
		/// further down, because the two are plain methods rather than one property.
		/// </summary>
		static Delegate cb_getAlignment;
		private static Delegate GetGetAlignmentHandler ()
		{
			if (cb_getAlignment == null)
				cb_getAlignment = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAlignment);
			return cb_getAlignment;
		}

		/// <summary>
		/// Calls the virtual GetAlignment method rather than a property getter, so an override of
		/// that method answers Java calls too.
		/// </summary>
		static IntPtr n_GetAlignment (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetAlignment ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Exposed as a method pair with SetAlignment instead of a property; it returns the
		/// Alignment through the same wrap-and-transfer steps as the object-valued properties.
		/// </summary>
		[global::Android.Runtime.Register ("getAlignment", "()Lhoneywell/printer/ParametersFP$Alignment;", "GetGetAlignmentHandler")]
		public virtual unsafe global::Honeywell.Printer.ParametersFP.Alignment? GetAlignment ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getAlignment.()Lhoneywell/printer/ParametersFP$Alignment;", this, null);
				return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP.Alignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate cb_setAlignment_Lhoneywell_printer_ParametersFP_Alignment_;
		private static Delegate GetSetAlignment_Lhoneywell_printer_ParametersFP_Alignment_Handler ()
		{
			if (cb_setAlignment_Lhoneywell_printer_ParametersFP_Alignment_ == null)
				cb_setAlignment_Lhoneywell_printer_ParametersFP_Alignment_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAlignment_Lhoneywell_printer_ParametersFP_Alignment_);
			return cb_setAlignment_Lhoneywell_printer_ParametersFP_Alignment_;
		}

		static void n_SetAlignment_Lhoneywell_printer_ParametersFP_Alignment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_alignment)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Honeywell.Printer.ParametersFP.Alignment? alignment = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP.Alignment> (native_alignment, JniHandleOwnership.DoNotTransfer)!;
			__this.SetAlignment (alignment);
		}
#pragma warning restore 0169

		/// <summary>
		/// Writes the alignment through setAlignment; a null argument reaches Java as a zero
		/// handle.
		/// </summary>
		[global::Android.Runtime.Register ("setAlignment", "(Lhoneywell/printer/ParametersFP$Alignment;)V", "GetSetAlignment_Lhoneywell_printer_ParametersFP_Alignment_Handler")]
		public virtual unsafe void SetAlignment (global::Honeywell.Printer.ParametersFP.Alignment? alignment)
		{
			const string __id = "setAlignment.(Lhoneywell/printer/ParametersFP$Alignment;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((object) alignment == null ? IntPtr.Zero : ((global::Java.Lang.Object) alignment).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps alignment alive until setAlignment has returned, for the same reason as in
				// the property setters.
				GC.KeepAlive (alignment);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Only a setter exists for the horizontal multiplier, so there is no callback or C# member
		/// for reading it back.
		/// </summary>
		static Delegate cb_setHorizontalMultiplier_I;
		private static Delegate GetSetHorizontalMultiplier_IHandler ()
		{
			if (cb_setHorizontalMultiplier_I == null)
				cb_setHorizontalMultiplier_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetHorizontalMultiplier_I);
			return cb_setHorizontalMultiplier_I;
		}

		static void n_SetHorizontalMultiplier_I (IntPtr jnienv, IntPtr native__this, int value)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetHorizontalMultiplier (value);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends the int to setHorizontalMultiplier unchanged; being virtual, it can be overridden,
		/// and the callback above routes Java calls to that override.
		/// </summary>
		[global::Android.Runtime.Register ("setHorizontalMultiplier", "(I)V", "GetSetHorizontalMultiplier_IHandler")]
		public virtual unsafe void SetHorizontalMultiplier (int value)
		{
			const string __id = "setHorizontalMultiplier.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate cb_setVerticalMultiplier_I;
		private static Delegate GetSetVerticalMultiplier_IHandler ()
		{
			if (cb_setVerticalMultiplier_I == null)
				cb_setVerticalMultiplier_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetVerticalMultiplier_I);
			return cb_setVerticalMultiplier_I;
		}

		static void n_SetVerticalMultiplier_I (IntPtr jnienv, IntPtr native__this, int value)
		{
			global::Honeywell.Printer.ParametersFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetVerticalMultiplier (value);
		}
#pragma warning restore 0169

		/// <summary>
		/// Vertical counterpart of SetHorizontalMultiplier; the two go to separate Java methods.
		/// </summary>
		[global::Android.Runtime.Register ("setVerticalMultiplier", "(I)V", "GetSetVerticalMultiplier_IHandler")]
		public virtual unsafe void SetVerticalMultiplier (int value)
		{
			const string __id = "setVerticalMultiplier.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Wraps the Java enum nested in ParametersFP. The class is sealed and its constructor
		/// internal, so code outside this assembly cannot construct one; constants come from the
		/// static properties, ValueOf or Values.
		/// </summary>
		[global::Android.Runtime.Register ("honeywell/printer/ParametersFP$Alignment", DoNotGenerateAcw=true)]
		public sealed class Alignment : global::Java.Lang.Enum {


			/// <summary>
			/// Each constant property reads the Java static field anew on every access rather than
			/// caching it; the key pairs the Java field name Bottom_Center with the enum's type
			/// signature.
			/// </summary>
			[global::Android.Runtime.Register ("Bottom_Center")]
			public static global::Honeywell.Printer.ParametersFP.Alignment BottomCenter {
				get {
					// GetObject maps the field's value to a managed wrapper and takes over the
					// local reference from the read, leaving none behind.
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP.Alignment> (_members.StaticFields.GetObjectValue ("Bottom_Center.Lhoneywell/printer/ParametersFP$Alignment;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}


			[global::Android.Runtime.Register ("Bottom_Left")]
			public static global::Honeywell.Printer.ParametersFP.Alignment BottomLeft {
				get {
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP.Alignment> (_members.StaticFields.GetObjectValue ("Bottom_Left.Lhoneywell/printer/ParametersFP$Alignment;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}


			[global::Android.Runtime.Register ("Bottom_Right")]
			public static global::Honeywell.Printer.ParametersFP.Alignment BottomRight {
				get {
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP.Alignment> (_members.StaticFields.GetObjectValue ("Bottom_Right.Lhoneywell/printer/ParametersFP$Alignment;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}


			[global::Android.Runtime.Register ("Middle_Center")]
			public static global::Honeywell.Printer.ParametersFP.Alignment MiddleCenter {
				get {
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP.Alignment> (_members.StaticFields.GetObjectValue ("Middle_Center.Lhoneywell/printer/ParametersFP$Alignment;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}


			[global::Android.Runtime.Register ("Middle_Left")]
			public static global::Honeywell.Printer.ParametersFP.Alignment MiddleLeft {
				get {
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP.Alignment> (_members.StaticFields.GetObjectValue ("Middle_Left.Lhoneywell/printer/ParametersFP$Alignment;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}


			[global::Android.Runtime.Register ("Middle_Right")]
			public static global::Honeywell.Printer.ParametersFP.Alignment MiddleRight {
				get {
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP.Alignment> (_members.StaticFields.GetObjectValue ("Middle_Right.Lhoneywell/printer/ParametersFP$Alignment;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}


			[global::Android.Runtime.Register ("Top_Center")]
			public static global::Honeywell.Printer.ParametersFP.Alignment TopCenter {
				get {
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP.Alignment> (_members.StaticFields.GetObjectValue ("Top_Center.Lhoneywell/printer/ParametersFP$Alignment;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}


			/// <summary>
			/// C# names drop the underscore of the Java constant names; only the Java names, as
			/// given in the Register attributes, appear in the field keys.
			/// </summary>
			[global::Android.Runtime.Register ("Top_Left")]
			public static global::Honeywell.Printer.ParametersFP.Alignment TopLeft {
				get {
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP.Alignment> (_members.StaticFields.GetObjectValue ("Top_Left.Lhoneywell/printer/ParametersFP$Alignment;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}


			[global::Android.Runtime.Register ("Top_Right")]
			public static global::Honeywell.Printer.ParametersFP.Alignment TopRight {
				get {
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP.Alignment> (_members.StaticFields.GetObjectValue ("Top_Right.Lhoneywell/printer/ParametersFP$Alignment;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// new hides ParametersFP.class_ref, so inside this enum the name refers to the enum's
			/// own Java class.
			/// </summary>
			new internal static IntPtr class_ref {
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
			/// Internal and reached only by wrapping an existing Java reference; there is no public
			/// constructor.
			/// </summary>
			internal Alignment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for the enum's Java class, separate from the outer class's table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("honeywell/printer/ParametersFP$Alignment", typeof (Alignment));

			/// <summary>
			/// InvokeAbstractInt32Method always makes a virtual Java call, unlike the InvokeVirtual
			/// helpers in the outer class, so the Java object's own class decides which getValue
			/// runs. The meaning of the int is defined by the Java enum.
			/// </summary>
			public unsafe int Value {
				[global::Android.Runtime.Register ("getValue", "()I", "")]
				get {
					const string __id = "getValue.()I";
					try {
						var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			/// <summary>
			/// Looks up a constant by its Java name, such as Top_Left as written in the Register
			/// attributes, not the C# name TopLeft. A name that matches no constant makes Java
			/// throw, and that reaches the caller as an exception.
			/// </summary>
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lhoneywell/printer/ParametersFP$Alignment;", "")]
			public static unsafe global::Honeywell.Printer.ParametersFP.Alignment ValueOf (string name)
			{
				// The Java copy of name is a local reference made here, so the finally block
				// deletes it whether or not the call throws.
				var native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lhoneywell/printer/ParametersFP$Alignment;", __args);
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP.Alignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Builds a new managed array on each call from the array Java returns, so changing its
			/// elements does not affect the enum; Java's values() lists constants in declaration
			/// order.
			/// </summary>
			[global::Android.Runtime.Register ("values", "()[Lhoneywell/printer/ParametersFP$Alignment;", "")]
			public static unsafe global::Honeywell.Printer.ParametersFP.Alignment[] Values ()
			{
				const string __id = "values.()[Lhoneywell/printer/ParametersFP$Alignment;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// GetArray converts the elements to Alignment wrappers and, with
					// TransferLocalRef, releases the array reference afterward.
					return (global::Honeywell.Printer.ParametersFP.Alignment[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Honeywell.Printer.ParametersFP.Alignment));
				} finally {
				}
			}
		}


		/// <summary>
		/// Wraps a Java class holding a value string and a description string. Unlike the two enums
		/// it is neither sealed nor a Java.Lang.Enum, has a public constructor, and its getters are
		/// virtual with Java-callable handlers, so it can be subclassed in C#.
		/// </summary>
		[global::Android.Runtime.Register ("honeywell/printer/ParametersFP$CharacterSet", DoNotGenerateAcw=true)]
		public class CharacterSet : global::Java.Lang.Object {

			/// <summary>
			/// Hides the outer class_ref with the handle of this nested class's own Java class.
			/// </summary>
			new internal static IntPtr class_ref {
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
			/// Wraps an existing Java reference; protected so managed subclasses can chain to it.
			/// </summary>
			protected CharacterSet (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table keyed by the nested class's JNI name, where $ joins the outer and
			/// nested class names.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("honeywell/printer/ParametersFP$CharacterSet", typeof (CharacterSet));

			/// <summary>
			/// Creates the Java object from the two strings in constructor-signature order: value,
			/// then description.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
			public unsafe CharacterSet (string value, string description) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when the runtime is building a peer for a Java object that
				// already exists, as in the ParametersFP constructor.
				if (Handle != IntPtr.Zero)
					return;

				// Both strings become Java local references before the call; the finally block
				// deletes them afterward, which releases only this frame's handles and leaves
				// whatever the Java object stored unaffected.
				var native_value = JNIEnv.NewString (value);
				var native_description = JNIEnv.NewString (description);
				try {
					// Slot order must match the signature: index 0 is value and index 1 is
					// description; swapping them would store each string in the other role.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_value);
					__args [1] = new JniArgumentValue (native_description);
					// As in the outer constructor, GetType() lets a managed subclass get its own
					// Java wrapper class, and the handle is set before the finish step runs.
					JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
					SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
					JNIEnv.DeleteLocalRef (native_description);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Callback slot for Description; these handlers carry no explicit access modifier,
			/// which in C# leaves them private like the outer ones.
			/// </summary>
			static Delegate cb_getDescription;
			static Delegate GetGetDescriptionHandler ()
			{
				if (cb_getDescription == null)
					cb_getDescription = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDescription);
				return cb_getDescription;
			}

			/// <summary>
			/// Returns a new Java string built from the managed Description, and that local
			/// reference passes to the Java caller.
			/// </summary>
			static IntPtr n_GetDescription (IntPtr jnienv, IntPtr native__this)
			{
				global::Honeywell.Printer.ParametersFP.CharacterSet __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP.CharacterSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.Description);
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-only here: only a getter is bound, so in this wrapper the description is set
			/// only through the constructor.
			/// </summary>
			public virtual unsafe string? Description {
				[global::Android.Runtime.Register ("getDescription", "()Ljava/lang/String;", "GetGetDescriptionHandler")]
				get {
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDescription.()Ljava/lang/String;", this, null);
						// GetString turns the Java string into a C# string and, with
						// TransferLocalRef, releases the reference returned by the call.
						return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Callback slot for the string Value getter, filled lazily like cb_getDescription.
			/// </summary>
			static Delegate cb_getValue;
#pragma warning restore 0169
#pragma warning disable 0169
			static Delegate GetGetValueHandler ()
			{
				if (cb_getValue == null)
					cb_getValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetValue);
				return cb_getValue;
			}

			static IntPtr n_GetValue (IntPtr jnienv, IntPtr native__this)
			{
				global::Honeywell.Printer.ParametersFP.CharacterSet __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP.CharacterSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.Value);
			}
#pragma warning restore 0169

			/// <summary>
			/// A string, unlike the int Value of Alignment and Rotation: this getValue has a
			/// String-returning signature and belongs to a different Java class.
			/// </summary>
			public virtual unsafe string? Value {
				[global::Android.Runtime.Register ("getValue", "()Ljava/lang/String;", "GetGetValueHandler")]
				get {
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getValue.()Ljava/lang/String;", this, null);
						return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

		}

		/// <summary>
		/// Second Java enum nested in ParametersFP, used by PrintDirection; it has the same
		/// structure as Alignment, with four constants.
		/// </summary>
		[global::Android.Runtime.Register ("honeywell/printer/ParametersFP$Rotation", DoNotGenerateAcw=true)]
		public sealed class Rotation : global::Java.Lang.Enum {


			/// <summary>
			/// The C# names drop the underscore; only Java names such as Rotate_0 appear in the
			/// field keys read below.
			/// </summary>
			[global::Android.Runtime.Register ("Rotate_0")]
			public static global::Honeywell.Printer.ParametersFP.Rotation Rotate0 {
				get {
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP.Rotation> (_members.StaticFields.GetObjectValue ("Rotate_0.Lhoneywell/printer/ParametersFP$Rotation;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}


			[global::Android.Runtime.Register ("Rotate_180")]
			public static global::Honeywell.Printer.ParametersFP.Rotation Rotate180 {
				get {
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP.Rotation> (_members.StaticFields.GetObjectValue ("Rotate_180.Lhoneywell/printer/ParametersFP$Rotation;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}


			[global::Android.Runtime.Register ("Rotate_270")]
			public static global::Honeywell.Printer.ParametersFP.Rotation Rotate270 {
				get {
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP.Rotation> (_members.StaticFields.GetObjectValue ("Rotate_270.Lhoneywell/printer/ParametersFP$Rotation;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}


			[global::Android.Runtime.Register ("Rotate_90")]
			public static global::Honeywell.Printer.ParametersFP.Rotation Rotate90 {
				get {
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP.Rotation> (_members.StaticFields.GetObjectValue ("Rotate_90.Lhoneywell/printer/ParametersFP$Rotation;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Hides the outer class_ref with the Rotation class handle.
			/// </summary>
			new internal static IntPtr class_ref {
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

			internal Rotation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static readonly JniPeerMembers _members = new XAPeerMembers ("honeywell/printer/ParametersFP$Rotation", typeof (Rotation));

			/// <summary>
			/// Same always-virtual call as Alignment.Value; the int comes from the Java enum.
			/// </summary>
			public unsafe int Value {
				[global::Android.Runtime.Register ("getValue", "()I", "")]
				get {
					const string __id = "getValue.()I";
					try {
						var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			/// <summary>
			/// Expects the Java name, for example Rotate_90 rather than Rotate90; a name that
			/// matches no constant makes Java throw.
			/// </summary>
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lhoneywell/printer/ParametersFP$Rotation;", "")]
			public static unsafe global::Honeywell.Printer.ParametersFP.Rotation ValueOf (string name)
			{
				// The local reference made here is deleted in finally whether or not valueOf
				// throws.
				var native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lhoneywell/printer/ParametersFP$Rotation;", __args);
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.ParametersFP.Rotation> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Returns a fresh managed copy of the Java constants on each call, in the enum's
			/// declaration order.
			/// </summary>
			[global::Android.Runtime.Register ("values", "()[Lhoneywell/printer/ParametersFP$Rotation;", "")]
			public static unsafe global::Honeywell.Printer.ParametersFP.Rotation[] Values ()
			{
				const string __id = "values.()[Lhoneywell/printer/ParametersFP$Rotation;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return (global::Honeywell.Printer.ParametersFP.Rotation[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Honeywell.Printer.ParametersFP.Rotation));
				} finally {
				}
			}
		}

	}
}

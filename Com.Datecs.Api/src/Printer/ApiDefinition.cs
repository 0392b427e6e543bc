/*
 * Exposes a Java printer-information object to C# as a managed peer. Each read-only property and
 * GetData looks up the matching Java method by name and JNI signature in the shared static
 * _members table, calls it on the wrapped Java instance, and converts string and byte-array
 * results into managed values. The opposite direction is also wired up: each Get...Handler builds
 * and caches, in its cb_ field, a delegate to an n_ method that Java can call. That method finds
 * the managed wrapper for the calling Java object and returns its possibly overridden property
 * value as a JNI value. The only constructor is protected and wraps an existing Java reference;
 * the constants are named integer printer codes, with -1 for unknown.
 */
#nullable restore
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Datecs.Api.Printer
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.datecs.api.printer']/class[@name='PrinterInformation']"
	[global::Android.Runtime.Register ("com/datecs/api/printer/PrinterInformation", DoNotGenerateAcw=true)]
	public class PrinterInformation : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.datecs.api.printer']/class[@name='PrinterInformation']/field[@name='PRINTER_CMP10']"
		[Register ("PRINTER_CMP10")]
		public const int PrinterCmp10 = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.datecs.api.printer']/class[@name='PrinterInformation']/field[@name='PRINTER_DPP250']"
		[Register ("PRINTER_DPP250")]
		public const int PrinterDpp250 = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.datecs.api.printer']/class[@name='PrinterInformation']/field[@name='PRINTER_DPP350']"
		[Register ("PRINTER_DPP350")]
		public const int PrinterDpp350 = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.datecs.api.printer']/class[@name='PrinterInformation']/field[@name='PRINTER_DPP450']"
		[Register ("PRINTER_DPP450")]
		public const int PrinterDpp450 = (int) 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.datecs.api.printer']/class[@name='PrinterInformation']/field[@name='PRINTER_DPP500']"
		[Register ("PRINTER_DPP500")]
		public const int PrinterDpp500 = (int) 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.datecs.api.printer']/class[@name='PrinterInformation']/field[@name='PRINTER_EP300']"
		[Register ("PRINTER_EP300")]
		public const int PrinterEp300 = (int) 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.datecs.api.printer']/class[@name='PrinterInformation']/field[@name='PRINTER_EP55']"
		[Register ("PRINTER_EP55")]
		public const int PrinterEp55 = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.datecs.api.printer']/class[@name='PrinterInformation']/field[@name='PRINTER_EP60']"
		[Register ("PRINTER_EP60")]
		public const int PrinterEp60 = (int) 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.datecs.api.printer']/class[@name='PrinterInformation']/field[@name='PRINTER_PP60']"
		[Register ("PRINTER_PP60")]
		public const int PrinterPp60 = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.datecs.api.printer']/class[@name='PrinterInformation']/field[@name='PRINTER_UNKNOWN']"
		[Register ("PRINTER_UNKNOWN")]
		public const int PrinterUnknown = (int) -1;

#pragma warning disable CS0169
		/// <summary>
		/// Cached native-callback delegates, one per Java method. Each starts null and is filled on
		/// first request by its Get...Handler, then reused, so the delegate object stays reachable
		/// for as long as Java may call through it.
		/// </summary>
		static Delegate? cb_getFeedLines;
		static Delegate? cb_getFirmwareVersion;
		static Delegate? cb_getFirmwareVersionString;
		static Delegate? cb_isBarcodeAvailable;
		static Delegate? cb_isBlackmarkEnabled;
		static Delegate? cb_isBlackmarkSupported;
		static Delegate? cb_isFahrenheit;
		static Delegate? cb_isFirmwareUpdateSupported;
		static Delegate? cb_isIrdaAvailable;
		static Delegate? cb_isMsr3Tack;
		static Delegate? cb_isMsrAvailable;
		static Delegate? cb_isPageSupported;
		static Delegate? cb_isUsbAEnabled;
		static Delegate? cb_getMaxPageHeight;
		static Delegate? cb_getMaxPageWidth;
		static Delegate? cb_getModel;
		static Delegate? cb_getName;
		static Delegate? cb_getData;
#pragma warning restore CS0169

		/// <summary>
		/// Hands the base class the shared member table, so base-class machinery resolves methods
		/// against the same Java class and managed type as this wrapper.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override unsafe global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// JNI handle of the Java class this binding level represents, read from _members; it is
		/// the class the base class compares against when choosing how to dispatch calls.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type this binding level represents. When an instance's runtime type is a
		/// subclass instead of exactly this type, calls can be sent through Java virtual dispatch
		/// so that overrides are honoured.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Same class handle as ThresholdClass, but static and internal, so other code in the
		/// assembly can reach it without an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. transfer says whether this wrapper takes over
		/// the JNI reference or leaves its ownership with the caller; the base constructor does all
		/// the work.
		/// </summary>
		protected PrinterInformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

#pragma warning disable CS0169
		/// <summary>
		/// Returns the native callback for getFeedLines. The Register attribute on FeedLines names
		/// this method as a string, so it is found by name rather than called directly, and
		/// renaming it would break that link.
		/// </summary>
		private static Delegate GetGetFeedLinesHandler ()
		{
			// Lazy creation: the first call builds the wrapper delegate and later calls return the
			// same instance. Two threads racing here could each build one, and the last write
			// wins.
			if (cb_getFeedLines is null)
				cb_getFeedLines = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFeedLines);
			return cb_getFeedLines;
		}

		/// <summary>
		/// Entry point when Java calls getFeedLines on an object whose managed peer is this type or
		/// a subclass. It resolves the peer and reads FeedLines, so a C# override of the property
		/// is what Java sees.
		/// </summary>
		private static int n_GetFeedLines (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves native__this owned by the JNI caller, because the reference is
			// only borrowed for this call. The null-forgiving operator assumes a peer is always
			// found.
			return global::Java.Lang.Object.GetObject<Com.Datecs.Api.Printer.PrinterInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.FeedLines;
		}
#pragma warning restore CS0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.printer']/class[@name='PrinterInformation']/method[@name='getFeedLines' and count(parameter)=0]"
		public virtual unsafe int FeedLines {
			// Links the Java method name, its JNI signature ()I (no arguments, returns int), and
			// the handler method name, so a subclass override can be registered with Java.
			[Register ("getFeedLines", "()I", "GetGetFeedLinesHandler")]
			get {
				// The lookup key joins method name and JNI signature with a dot; both halves must
				// match the Java declaration exactly or the method lookup fails at call time.
				const string __id = "getFeedLines.()I";
				// Calls the Java getter with no arguments. A null argument list stands for an
				// empty one here.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

#pragma warning disable CS0169
		/// <summary>
		/// Same lazy-cache pattern as GetGetFeedLinesHandler, for getFirmwareVersion.
		/// </summary>
		private static Delegate GetGetFirmwareVersionHandler ()
		{
			if (cb_getFirmwareVersion is null)
				cb_getFirmwareVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFirmwareVersion);
			return cb_getFirmwareVersion;
		}

		private static int n_GetFirmwareVersion (IntPtr jnienv, IntPtr native__this)
		{
			// Reads the managed FirmwareVersion, so an override in a subclass is returned to Java.
			return global::Java.Lang.Object.GetObject<Com.Datecs.Api.Printer.PrinterInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.FirmwareVersion;
		}
#pragma warning restore CS0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.printer']/class[@name='PrinterInformation']/method[@name='getFirmwareVersion' and count(parameter)=0]"
		public virtual unsafe int FirmwareVersion {
			[Register ("getFirmwareVersion", "()I", "GetGetFirmwareVersionHandler")]
			get {
				const string __id = "getFirmwareVersion.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

#pragma warning disable CS0169
		/// <summary>
		/// Handler for the one string-returning firmware method; its delegate type returns IntPtr
		/// because the result crosses JNI as an object handle, not as a value.
		/// </summary>
		private static Delegate GetGetFirmwareVersionStringHandler ()
		{
			if (cb_getFirmwareVersionString is null)
				cb_getFirmwareVersionString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFirmwareVersionString);
			return cb_getFirmwareVersionString;
		}

		private static IntPtr n_GetFirmwareVersionString (IntPtr jnienv, IntPtr native__this)
		{
			// JNIEnv.NewString turns the managed string into a Java string and returns its handle
			// to the caller; a null managed string is expected to become a null handle.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Com.Datecs.Api.Printer.PrinterInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.FirmwareVersionString);
		}
#pragma warning restore CS0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.printer']/class[@name='PrinterInformation']/method[@name='getFirmwareVersionString' and count(parameter)=0]"
		public virtual unsafe string? FirmwareVersionString {
			// Signature ()Ljava/lang/String; means no arguments and a java.lang.String result,
			// which is why the object-returning invoke is used below.
			[Register ("getFirmwareVersionString", "()Ljava/lang/String;", "GetGetFirmwareVersionStringHandler")]
			get {
				const string __id = "getFirmwareVersionString.()Ljava/lang/String;";
				// The object-returning invoke yields a local JNI reference that must be released;
				// the next line takes over that duty.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetString read the Java string and then release the local
				// reference, so looping over this getter does not pile up local references. A null
				// Java result comes back as null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable CS0169
		/// <summary>
		/// Boolean handlers follow the same lazy-cache pattern; only the delegate's return type
		/// changes to bool.
		/// </summary>
		private static Delegate GetIsBarcodeAvailableHandler ()
		{
			if (cb_isBarcodeAvailable is null)
				cb_isBarcodeAvailable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsBarcodeAvailable);
			return cb_isBarcodeAvailable;
		}

		private static bool n_IsBarcodeAvailable (IntPtr jnienv, IntPtr native__this)
		{
			// The managed IsBarcodeAvailable value, possibly overridden, is returned to Java as
			// its boolean result.
			return global::Java.Lang.Object.GetObject<Com.Datecs.Api.Printer.PrinterInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsBarcodeAvailable;
		}
#pragma warning restore CS0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.printer']/class[@name='PrinterInformation']/method[@name='isBarcodeAvailable' and count(parameter)=0]"
		public virtual unsafe bool IsBarcodeAvailable {
			// ()Z is the JNI signature for a no-argument method returning boolean, matching the
			// boolean invoke below.
			[Register ("isBarcodeAvailable", "()Z", "GetIsBarcodeAvailableHandler")]
			get {
				const string __id = "isBarcodeAvailable.()Z";
				// Returns the Java boolean directly as a C# bool; no reference is created, so
				// nothing needs releasing.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

#pragma warning disable CS0169
		/// <summary>
		/// Lazy-cached callback for isBlackmarkEnabled, built on first request.
		/// </summary>
		private static Delegate GetIsBlackmarkEnabledHandler ()
		{
			if (cb_isBlackmarkEnabled is null)
				cb_isBlackmarkEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsBlackmarkEnabled);
			return cb_isBlackmarkEnabled;
		}

		private static bool n_IsBlackmarkEnabled (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<Com.Datecs.Api.Printer.PrinterInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsBlackmarkEnabled;
		}
#pragma warning restore CS0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.printer']/class[@name='PrinterInformation']/method[@name='isBlackmarkEnabled' and count(parameter)=0]"
		public virtual unsafe bool IsBlackmarkEnabled {
			// Paired with IsBlackmarkSupported below; each is a separate Java call, so reading
			// both makes two JNI round trips.
			[Register ("isBlackmarkEnabled", "()Z", "GetIsBlackmarkEnabledHandler")]
			get {
				const string __id = "isBlackmarkEnabled.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

#pragma warning disable CS0169
		private static Delegate GetIsBlackmarkSupportedHandler ()
		{
			if (cb_isBlackmarkSupported is null)
				cb_isBlackmarkSupported = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsBlackmarkSupported);
			return cb_isBlackmarkSupported;
		}

		private static bool n_IsBlackmarkSupported (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<Com.Datecs.Api.Printer.PrinterInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsBlackmarkSupported;
		}
#pragma warning restore CS0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.printer']/class[@name='PrinterInformation']/method[@name='isBlackmarkSupported' and count(parameter)=0]"
		public virtual unsafe bool IsBlackmarkSupported {
			// Registered under isBlackmarkSupported with the boolean signature; the handler name
			// must match GetIsBlackmarkSupportedHandler exactly.
			[Register ("isBlackmarkSupported", "()Z", "GetIsBlackmarkSupportedHandler")]
			get {
				const string __id = "isBlackmarkSupported.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

#pragma warning disable CS0169
		private static Delegate GetIsFahrenheitHandler ()
		{
			if (cb_isFahrenheit is null)
				cb_isFahrenheit = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsFahrenheit);
			return cb_isFahrenheit;
		}

		private static bool n_IsFahrenheit (IntPtr jnienv, IntPtr native__this)
		{
			// Java reads the managed IsFahrenheit value through this callback.
			return global::Java.Lang.Object.GetObject<Com.Datecs.Api.Printer.PrinterInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsFahrenheit;
		}
#pragma warning restore CS0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.printer']/class[@name='PrinterInformation']/method[@name='isFahrenheit' and count(parameter)=0]"
		public virtual unsafe bool IsFahrenheit {
			// Each read goes back to Java; the value is not cached on the managed side.
			[Register ("isFahrenheit", "()Z", "GetIsFahrenheitHandler")]
			get {
				const string __id = "isFahrenheit.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

#pragma warning disable CS0169
		private static Delegate GetIsFirmwareUpdateSupportedHandler ()
		{
			if (cb_isFirmwareUpdateSupported is null)
				cb_isFirmwareUpdateSupported = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsFirmwareUpdateSupported);
			return cb_isFirmwareUpdateSupported;
		}

		private static bool n_IsFirmwareUpdateSupported (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed reference again: DoNotTransfer keeps ownership of native__this with the JNI
			// caller.
			return global::Java.Lang.Object.GetObject<Com.Datecs.Api.Printer.PrinterInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsFirmwareUpdateSupported;
		}
#pragma warning restore CS0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.printer']/class[@name='PrinterInformation']/method[@name='isFirmwareUpdateSupported' and count(parameter)=0]"
		public virtual unsafe bool IsFirmwareUpdateSupported {
			[Register ("isFirmwareUpdateSupported", "()Z", "GetIsFirmwareUpdateSupportedHandler")]
			get {
				const string __id = "isFirmwareUpdateSupported.()Z";
				// Uses virtual dispatch, so a Java subclass overriding isFirmwareUpdateSupported
				// is honoured as well.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

#pragma warning disable CS0169
		private static Delegate GetIsIrdaAvailableHandler ()
		{
			if (cb_isIrdaAvailable is null)
				cb_isIrdaAvailable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsIrdaAvailable);
			return cb_isIrdaAvailable;
		}

		private static bool n_IsIrdaAvailable (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the managed IsIrdaAvailable to the Java caller.
			return global::Java.Lang.Object.GetObject<Com.Datecs.Api.Printer.PrinterInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsIrdaAvailable;
		}
#pragma warning restore CS0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.printer']/class[@name='PrinterInformation']/method[@name='isIrdaAvailable' and count(parameter)=0]"
		public virtual unsafe bool IsIrdaAvailable {
			[Register ("isIrdaAvailable", "()Z", "GetIsIrdaAvailableHandler")]
			get {
				const string __id = "isIrdaAvailable.()Z";
				// Same boolean invoke pattern, keyed by isIrdaAvailable.()Z.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

#pragma warning disable CS0169
		private static Delegate GetIsMsr3TackHandler ()
		{
			if (cb_isMsr3Tack is null)
				cb_isMsr3Tack = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsMsr3Tack);
			return cb_isMsr3Tack;
		}

		private static bool n_IsMsr3Tack (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<Com.Datecs.Api.Printer.PrinterInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsMsr3Tack;
		}
#pragma warning restore CS0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.printer']/class[@name='PrinterInformation']/method[@name='isMsr3Tack' and count(parameter)=0]"
		public virtual unsafe bool IsMsr3Tack {
			// The managed name IsMsr3Tack follows the Java method name isMsr3Tack; the Register
			// string, not the C# name, decides which Java method is called.
			[Register ("isMsr3Tack", "()Z", "GetIsMsr3TackHandler")]
			get {
				const string __id = "isMsr3Tack.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

#pragma warning disable CS0169
		private static Delegate GetIsMsrAvailableHandler ()
		{
			if (cb_isMsrAvailable is null)
				cb_isMsrAvailable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsMsrAvailable);
			return cb_isMsrAvailable;
		}

		private static bool n_IsMsrAvailable (IntPtr jnienv, IntPtr native__this)
		{
			// Java-to-managed path for isMsrAvailable.
			return global::Java.Lang.Object.GetObject<Com.Datecs.Api.Printer.PrinterInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsMsrAvailable;
		}
#pragma warning restore CS0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.printer']/class[@name='PrinterInformation']/method[@name='isMsrAvailable' and count(parameter)=0]"
		public virtual unsafe bool IsMsrAvailable {
			[Register ("isMsrAvailable", "()Z", "GetIsMsrAvailableHandler")]
			get {
				const string __id = "isMsrAvailable.()Z";
				// Same pattern keyed by isMsrAvailable.()Z; unrelated to IsMsr3Tack, which is a
				// separate Java method.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

#pragma warning disable CS0169
		private static Delegate GetIsPageSupportedHandler ()
		{
			if (cb_isPageSupported is null)
				cb_isPageSupported = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsPageSupported);
			return cb_isPageSupported;
		}

		private static bool n_IsPageSupported (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<Com.Datecs.Api.Printer.PrinterInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsPageSupported;
		}
#pragma warning restore CS0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.printer']/class[@name='PrinterInformation']/method[@name='isPageSupported' and count(parameter)=0]"
		public virtual unsafe bool IsPageSupported {
			[Register ("isPageSupported", "()Z", "GetIsPageSupportedHandler")]
			get {
				const string __id = "isPageSupported.()Z";
				// One JNI call per read of IsPageSupported.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

#pragma warning disable CS0169
		private static Delegate GetIsUsbAEnabledHandler ()
		{
			if (cb_isUsbAEnabled is null)
				cb_isUsbAEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsUsbAEnabled);
			return cb_isUsbAEnabled;
		}

		private static bool n_IsUsbAEnabled (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the managed IsUsbAEnabled value to Java.
			return global::Java.Lang.Object.GetObject<Com.Datecs.Api.Printer.PrinterInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsUsbAEnabled;
		}
#pragma warning restore CS0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.printer']/class[@name='PrinterInformation']/method[@name='isUsbAEnabled' and count(parameter)=0]"
		public virtual unsafe bool IsUsbAEnabled {
			[Register ("isUsbAEnabled", "()Z", "GetIsUsbAEnabledHandler")]
			get {
				const string __id = "isUsbAEnabled.()Z";
				// Boolean invoke keyed by isUsbAEnabled.()Z.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

#pragma warning disable CS0169
		private static Delegate GetGetMaxPageHeightHandler ()
		{
			if (cb_getMaxPageHeight is null)
				cb_getMaxPageHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxPageHeight);
			return cb_getMaxPageHeight;
		}

		private static int n_GetMaxPageHeight (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<Com.Datecs.Api.Printer.PrinterInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.MaxPageHeight;
		}
#pragma warning restore CS0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.printer']/class[@name='PrinterInformation']/method[@name='getMaxPageHeight' and count(parameter)=0]"
		public virtual unsafe int MaxPageHeight {
			[Register ("getMaxPageHeight", "()I", "GetGetMaxPageHeightHandler")]
			get {
				const string __id = "getMaxPageHeight.()I";
				// The Java int maps directly onto a C# int, so no conversion or reference handling
				// follows.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

#pragma warning disable CS0169
		private static Delegate GetGetMaxPageWidthHandler ()
		{
			if (cb_getMaxPageWidth is null)
				cb_getMaxPageWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxPageWidth);
			return cb_getMaxPageWidth;
		}

		private static int n_GetMaxPageWidth (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<Com.Datecs.Api.Printer.PrinterInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.MaxPageWidth;
		}
#pragma warning restore CS0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.printer']/class[@name='PrinterInformation']/method[@name='getMaxPageWidth' and count(parameter)=0]"
		public virtual unsafe int MaxPageWidth {
			[Register ("getMaxPageWidth", "()I", "GetGetMaxPageWidthHandler")]
			get {
				const string __id = "getMaxPageWidth.()I";
				// Same int invoke as MaxPageHeight, keyed by getMaxPageWidth.()I.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

#pragma warning disable CS0169
		private static Delegate GetGetModelHandler ()
		{
			if (cb_getModel is null)
				cb_getModel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetModel);
			return cb_getModel;
		}

		private static int n_GetModel (IntPtr jnienv, IntPtr native__this)
		{
			// Java receives the managed Model value, possibly overridden, as its int result.
			return global::Java.Lang.Object.GetObject<Com.Datecs.Api.Printer.PrinterInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Model;
		}
#pragma warning restore CS0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.printer']/class[@name='PrinterInformation']/method[@name='getModel' and count(parameter)=0]"
		public virtual unsafe int Model {
			[Register ("getModel", "()I", "GetGetModelHandler")]
			get {
				const string __id = "getModel.()I";
				// Returns Java's int code unchanged. The Printer* constants are not in name order,
				// for example PrinterDpp350 is 1 and PrinterDpp250 is 2, so compare codes by
				// value, never by position.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

#pragma warning disable CS0169
		private static Delegate GetGetNameHandler ()
		{
			if (cb_getName is null)
				cb_getName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetName);
			return cb_getName;
		}

		private static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			// Same string conversion as n_GetFirmwareVersionString, applied to the managed Name.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Com.Datecs.Api.Printer.PrinterInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Name);
		}
#pragma warning restore CS0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.printer']/class[@name='PrinterInformation']/method[@name='getName' and count(parameter)=0]"
		public virtual unsafe string? Name {
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
				// Gives a local reference to the Java String result, or a null handle.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the Java string and releases its local reference in one step.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable CS0169
		/// <summary>
		/// Handler for the only member bound as a method rather than a property; its delegate
		/// returns an object handle for the byte array.
		/// </summary>
		private static Delegate GetGetDataHandler ()
		{
			if (cb_getData is null)
				cb_getData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetData);
			return cb_getData;
		}

		private static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
		{
			// JNIEnv.NewArray turns the managed byte[] from GetData into a Java byte array handle
			// for the caller.
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<Com.Datecs.Api.Printer.PrinterInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetData ());
		}
#pragma warning restore CS0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.printer']/class[@name='PrinterInformation']/method[@name='getData' and count(parameter)=0]"
		[Register ("getData", "()[B", "GetGetDataHandler")]
		public virtual unsafe byte[]? GetData ()
		{
			// ()[B is the JNI signature for a no-argument method returning byte[]; the [B part is
			// what lets GetArray below use byte as the element type.
			const string __id = "getData.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef lets GetArray read the Java byte array into a managed byte[] and
			// then release the local reference. The cast is needed because GetArray returns a
			// general array, and a null Java result gives null.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Single member table that every property, handler registration and Threshold value relies
		/// on. It binds the Java class name to this managed type; if either is wrong, each method
		/// lookup on this class fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/datecs/api/printer/PrinterInformation", typeof (PrinterInformation));
	}
}

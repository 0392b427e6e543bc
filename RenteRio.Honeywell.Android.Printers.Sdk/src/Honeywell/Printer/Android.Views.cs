/*
 * Binds the Java class honeywell/printer/BarRatioFP, an object holding a narrow-bar and a wide-bar
 * integer, to a managed peer. Managed calls to the constructor, Of, NarrowBar and WideBar go
 * through the shared static _members table, which invokes the Java methods by name and JNI
 * signature. In the other direction, the registered handler getters build a delegate on first
 * request and cache it. The delegates route Java calls to the n_ methods, which find the managed
 * peer and forward to the virtual properties, so a managed override also answers Java callers.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Honeywell.Printer {
	// Metadata.xml XPath class reference: path="/api/package[@name='honeywell.printer']/class[@name='BarRatioFP']"
	[global::Android.Runtime.Register ("honeywell/printer/BarRatioFP", DoNotGenerateAcw=true)]
	public class BarRatioFP : global::Java.Lang.Object {

		/// <summary>
		/// Returns the JNI class handle that _members resolved for honeywell/printer/BarRatioFP.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer decides whether this
		/// wrapper takes ownership of javaReference.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "required for JNI marshaling")]
		protected BarRatioFP (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		/// <summary>
		/// Null until GetGetNarrowBarHandler first runs, then reused for every later request.
		/// </summary>
		static Delegate? cb_getNarrowBar;
#pragma warning disable 0169
		static Delegate GetGetNarrowBarHandler ()
		{
			if (cb_getNarrowBar == null)
				cb_getNarrowBar = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNarrowBar);
			return cb_getNarrowBar;
		}

		/// <summary>
		/// Reached from Java's getNarrowBar; native__this is the Java object whose managed peer
		/// answers.
		/// </summary>
		static int n_GetNarrowBar (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the JNI caller, so the wrapper must
			// not release it.
			global::Honeywell.Printer.BarRatioFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.BarRatioFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual property, so a managed subclass override supplies the value
			// Java sees.
			return __this.NarrowBar;
		}
#pragma warning restore 0169

		static Delegate? cb_setNarrowBar_I;
#pragma warning disable 0169
		static Delegate GetSetNarrowBar_IHandler ()
		{
			if (cb_setNarrowBar_I == null)
				cb_setNarrowBar_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetNarrowBar_I);
			return cb_setNarrowBar_I;
		}

		/// <summary>
		/// Java's setNarrowBar lands here and stores narrowBar through the virtual managed setter.
		/// </summary>
		static void n_SetNarrowBar_I (IntPtr jnienv, IntPtr native__this, int narrowBar)
		{
			global::Honeywell.Printer.BarRatioFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.BarRatioFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NarrowBar = narrowBar;
		}
#pragma warning restore 0169

		static Delegate? cb_getWideBar;
#pragma warning disable 0169
		static Delegate GetGetWideBarHandler ()
		{
			if (cb_getWideBar == null)
				cb_getWideBar = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetWideBar);
			return cb_getWideBar;
		}

		/// <summary>
		/// Same routing as n_GetNarrowBar, for getWideBar.
		/// </summary>
		static int n_GetWideBar (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.BarRatioFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.BarRatioFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WideBar;
		}
#pragma warning restore 0169

		static Delegate? cb_setWideBar_I;
#pragma warning disable 0169
		static Delegate GetSetWideBar_IHandler ()
		{
			if (cb_setWideBar_I == null)
				cb_setWideBar_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetWideBar_I);
			return cb_setWideBar_I;
		}

		/// <summary>
		/// Same routing as n_SetNarrowBar_I, for setWideBar.
		/// </summary>
		static void n_SetWideBar_I (IntPtr jnienv, IntPtr native__this, int wideBar)
		{
			global::Honeywell.Printer.BarRatioFP __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.BarRatioFP> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.WideBar = wideBar;
		}
#pragma warning restore 0169

		/// <summary>
		/// Keyed by the JNI class name and managed type; every constructor, property and static
		/// call in this class resolves its Java method through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("honeywell/printer/BarRatioFP", typeof (BarRatioFP));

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

		// Metadata.xml XPath constructor reference: path="/api/package[@name='honeywell.printer']/class[@name='BarRatioFP']/constructor[@name='BarRatioFP' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(II)V", "")]
		public unsafe BarRatioFP (int narrowBar, int wideBar) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java object already exists, so a second one must not be
			// created.
			if (Handle != IntPtr.Zero)
				return;
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (narrowBar);
				__args [1] = new JniArgumentValue (wideBar);
				// Passing GetType() rather than BarRatioFP lets a managed subclass get its own
				// Java counterpart created.
				var __r = _members.InstanceMethods.StartCreateInstance ("(II)V", GetType (), __args);
				// The wrapper takes ownership of the new local reference before the Java
				// constructor runs.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java (II)V constructor with both ints, e.g. (2, 5) gives narrowBar 2
				// and wideBar 5.
				_members.InstanceMethods.FinishCreateInstance ("(II)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer']/class[@name='BarRatioFP']/method[@name='getNarrowBar' and count(parameter)=0]"
		public unsafe virtual int NarrowBar {
			[global::Android.Runtime.Register ("getNarrowBar", "()I", "GetGetNarrowBarHandler")]
			get {
				// Name plus JNI signature: no arguments, returns int.
				const string __id = "getNarrowBar.()I";
				try {
					// A virtual call, so a Java subclass's getNarrowBar answers; null because
					// there are no arguments.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setNarrowBar", "(I)V", "GetSetNarrowBar_IHandler")]
			set {
				const string __id = "setNarrowBar.(I)V";
				try {
					// One stack slot carries the int, matching the (I)V signature.
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer']/class[@name='BarRatioFP']/method[@name='getWideBar' and count(parameter)=0]"
		public unsafe virtual int WideBar {
			[global::Android.Runtime.Register ("getWideBar", "()I", "GetGetWideBarHandler")]
			get {
				const string __id = "getWideBar.()I";
				try {
					// Virtual Java call with no arguments, as for NarrowBar.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setWideBar", "(I)V", "GetSetWideBar_IHandler")]
			set {
				const string __id = "setWideBar.(I)V";
				try {
					// The single int argument matches setWideBar's (I)V signature.
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer']/class[@name='BarRatioFP']/method[@name='of' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("of", "(II)Lhoneywell/printer/BarRatioFP;", "")]
		public unsafe static global::Honeywell.Printer.BarRatioFP? Of (int narrowBar, int wideBar)
		{
			// Static Java factory that takes two ints and returns a BarRatioFP.
			const string __id = "of.(II)Lhoneywell/printer/BarRatioFP;";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (narrowBar);
				__args [1] = new JniArgumentValue (wideBar);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef hands the returned local reference to the wrapper; the nullable
				// return allows for a null Java result.
				return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.BarRatioFP> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}

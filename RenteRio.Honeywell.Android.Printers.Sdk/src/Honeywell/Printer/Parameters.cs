/*
 * Managed peer of the abstract Java class honeywell/printer/Parameters. It binds only the shared
 * member table, the threshold class and type, and the constructor that wraps an existing Java
 * object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Honeywell.Printer {

	// Metadata.xml XPath class reference: path="/api/package[@name='honeywell.printer']/class[@name='Parameters']"
	[global::Android.Runtime.Register ("honeywell/printer/Parameters", DoNotGenerateAcw=true)]
	public abstract class Parameters : global::Java.Lang.Object {

		/// <summary>
		/// Built once from the JNI name honeywell/printer/Parameters; JniPeerMembers returns this
		/// same table to every instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("honeywell/printer/Parameters", typeof (Parameters));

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
		/// transfer states whether this wrapper takes ownership of javaReference or leaves it with
		/// the caller.
		/// </summary>
		protected Parameters (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

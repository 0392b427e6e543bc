/*
 * Wraps Java objects of the class honeywell/printer/MaxicodeMessage. It exposes no Java members
 * here, only the member table, the threshold class and type, and a constructor over an existing
 * JNI reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Honeywell.Printer {

	// Metadata.xml XPath class reference: path="/api/package[@name='honeywell.printer']/class[@name='MaxicodeMessage']"
	[global::Android.Runtime.Register ("honeywell/printer/MaxicodeMessage", DoNotGenerateAcw=true)]
	public class MaxicodeMessage : global::Java.Lang.Object {

		/// <summary>
		/// Keyed by the JNI name honeywell/printer/MaxicodeMessage and shared by all instances.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("honeywell/printer/MaxicodeMessage", typeof (MaxicodeMessage));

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
		/// Protected, so managed code obtains instances from Java calls that return them rather
		/// than constructing one directly.
		/// </summary>
		protected MaxicodeMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

/*
 * Wraps Java objects of the concrete class com/datecs/api/rfid/RC663. It exposes no members beyond
 * what every bound type needs: the member table, the class handle and type used as the call
 * threshold, and a constructor over an existing JNI reference.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Datecs.Api.Rfid {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.datecs.api.rfid']/class[@name='RC663']"
	[global::Android.Runtime.Register ("com/datecs/api/rfid/RC663", DoNotGenerateAcw=true)]
	public class RC663 : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/datecs/api/rfid/RC663", typeof (RC663));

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
		/// transfer decides whether the base takes over javaReference, for example by releasing a
		/// local reference after making its own global one, or leaves the caller's reference alone.
		/// </summary>
		protected RC663 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

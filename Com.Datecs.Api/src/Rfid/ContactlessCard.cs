/*
 * Managed peer of the Java class com/datecs/api/rfid/ContactlessCard, which is abstract on both
 * sides. Subclasses supply Initialize and the protected Deinitialize, and each is tied by its
 * Register entry to the Java method of that name with signature ()Z, which takes no arguments and
 * returns a boolean. The only constructor wraps an existing Java object, and DoNotGenerateAcw
 * means no Java wrapper class is produced for it.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Datecs.Api.Rfid {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.datecs.api.rfid']/class[@name='ContactlessCard']"
	[global::Android.Runtime.Register ("com/datecs/api/rfid/ContactlessCard", DoNotGenerateAcw=true)]
	public abstract class ContactlessCard : global::Java.Lang.Object {
		/// <summary>
		/// One static table per bound type, keyed by the JNI class name in slash form; all
		/// instances share it to find their Java class and members.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/datecs/api/rfid/ContactlessCard", typeof (ContactlessCard));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// The JNI handle of the Java class, resolved through _members, which the base class
			// uses as the call threshold.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime calls this to wrap an existing Java object; transfer says whether the new
		/// wrapper takes over javaReference or leaves the caller's reference untouched.
		/// </summary>
		protected ContactlessCard (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.rfid']/class[@name='ContactlessCard']/method[@name='deinitialize' and count(parameter)=0]"
		[Register ("deinitialize", "()Z", "")]
		protected abstract bool Deinitialize ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.datecs.api.rfid']/class[@name='ContactlessCard']/method[@name='initialize' and count(parameter)=0]"
		[Register ("initialize", "()Z", "")]
		public abstract bool Initialize ();
	}
}

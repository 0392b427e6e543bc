/*
 * Peer types for org/apache/commons/lang3/Streams and its nested class FailableStream, each
 * binding only its own member table and a wrapping constructor. FailableStream records its Java
 * type parameter O only as an attribute, so the C# class itself is not generic.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Commons.Lang3 {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.commons.lang3']/class[@name='Streams']"
	[global::Android.Runtime.Register ("org/apache/commons/lang3/Streams", DoNotGenerateAcw=true)]
	public class Streams : global::Java.Lang.Object {

		/// <summary>
		/// Member table for the outer Java class Streams.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/commons/lang3/Streams", typeof (Streams));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected Streams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.commons.lang3']/class[@name='Streams.FailableStream']"
		[global::Android.Runtime.Register ("org/apache/commons/lang3/Streams$FailableStream", DoNotGenerateAcw=true)]
		[global::Java.Interop.JavaTypeParameters (new string [] {"O"})]
		public class FailableStream : global::Java.Lang.Object {

			// The "$" in the name is how JNI names a nested class, so this table resolves against
			// FailableStream. Inside this class it hides the outer class's _members.
			static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/commons/lang3/Streams$FailableStream", typeof (FailableStream));

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			// Wraps an existing Java FailableStream; transfer says who owns javaReference
			// afterwards.
			protected FailableStream (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}

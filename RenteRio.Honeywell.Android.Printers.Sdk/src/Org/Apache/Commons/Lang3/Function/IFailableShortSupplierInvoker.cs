/*
 * Wraps a Java object that implements the short-returning supplier interface so managed code can
 * read its value, and lets Java call a managed implementation through n_GetAsShort. The
 * constructor checks the handle's type and keeps a global reference to the object's runtime class.
 * AsShort uses that class for a method lookup done once per instance, and Dispose releases the
 * reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Commons.Lang3.Function {
	[Register ("org/apache/commons/lang3/function/FailableShortSupplier", DoNotGenerateAcw=true)]
	internal partial class IFailableShortSupplierInvoker : Java.Lang.Object, IFailableShortSupplier {
		// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableShortSupplier']"
		IntPtr class_ref;
		public override unsafe Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override unsafe global::System.IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override unsafe global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public static IFailableShortSupplier? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IFailableShortSupplier> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor, so a handle whose Java object does not implement
			// the interface throws InvalidCastException before the wrapper takes it over.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.apache.commons.lang3.function.FailableShortSupplier"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing the field keeps a repeated Dispose from deleting the same global reference
			// twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IFailableShortSupplierInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The runtime class, not the interface, is what later method lookups use. Its local
			// reference would expire when the current native call returns, so it is promoted to a
			// global one. The local reference is then deleted so it does not linger.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		// n_getAsShort
		static  Delegate cb_getAsShort;

		static Delegate GetGetAsShortHandler ()
		{
			if (cb_getAsShort == null)
				cb_getAsShort = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_S) n_GetAsShort);
			return cb_getAsShort;
		}

		static short n_GetAsShort (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Apache.Commons.Lang3.Function.IFailableShortSupplier __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Function.IFailableShortSupplier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AsShort;
		}

		IntPtr id_getAsShort;
		public unsafe short AsShort {
			get {
				// A zero ID means the lookup has not run yet. After the first read, the cached ID
				// serves every later read on this instance.
				if (id_getAsShort == IntPtr.Zero)
					id_getAsShort = JNIEnv.GetMethodID (class_ref, "getAsShort", "()S");
				return JNIEnv.CallShortMethod (((global::Java.Lang.Object) this).Handle, id_getAsShort);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/commons/lang3/function/FailableShortSupplier", typeof (IFailableShortSupplierInvoker));
	}
}

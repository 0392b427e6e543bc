/*
 * Binds the Java interface that maps two objects to an int. The abstract class exposes the static
 * nop factory, and an obsolete alias sits on top of it but is unusable. The invoker validates the
 * incoming handle, keeps a global reference to the object's runtime class, and resolves applyAsInt
 * on it once per instance. Each call passes both arguments as short-lived local references.
 * n_ApplyAsInt lets Java invoke a managed implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Commons.Lang3.Function {
	[Register ("org/apache/commons/lang3/function/FailableToIntBiFunction", DoNotGenerateAcw=true)]
	public abstract partial class FailableToIntBiFunction : Java.Lang.Object {
		/// <summary>
		/// Internal constructor, so no type outside this assembly can derive from the class.
		/// </summary>
		internal FailableToIntBiFunction () {}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableToIntBiFunction']/method[@name='nop' and count(parameter)=0]"
		[Register ("nop", "()Lorg/apache/commons/lang3/function/FailableToIntBiFunction;", "")]
		[global::Java.Interop.JavaTypeParameters (new global::System.String [] {"T","U","E extends java.lang.Throwable"})]
		public static unsafe global::Org.Apache.Commons.Lang3.Function.IFailableToIntBiFunction? Nop ()
		{
			try {
				// Invokes the static nop with no arguments. TransferLocalRef gives the returned
				// wrapper ownership of the local reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("nop.()Lorg/apache/commons/lang3/function/FailableToIntBiFunction;", null);
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Function.IFailableToIntBiFunction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/commons/lang3/function/FailableToIntBiFunction", typeof (FailableToIntBiFunction));
	}

	[global::System.Obsolete ("Use the 'FailableToIntBiFunction' type. This type will be removed in a future release.", true)]
	[Register ("org/apache/commons/lang3/function/FailableToIntBiFunction", DoNotGenerateAcw=true)]
	public abstract partial class FailableToIntBiFunctionConsts : FailableToIntBiFunction {
		/// <summary>
		/// Being private on an abstract class, this constructor leaves the alias with no instances.
		/// The obsolete attribute's error flag rejects any use when compiling.
		/// </summary>
		private FailableToIntBiFunctionConsts ()
		{
		}
	}

	[Register ("org/apache/commons/lang3/function/FailableToIntBiFunction", DoNotGenerateAcw=true)]
	internal partial class IFailableToIntBiFunctionInvoker : Java.Lang.Object, IFailableToIntBiFunction {
		// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableToIntBiFunction']"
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

		public static IFailableToIntBiFunction? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IFailableToIntBiFunction> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs ahead of the base constructor, so a handle that is not an instance of the
			// interface throws InvalidCastException before the wrapper claims it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.apache.commons.lang3.function.FailableToIntBiFunction"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IFailableToIntBiFunctionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The runtime class's local reference is only good for the current native call, so a
			// global reference is taken for later method lookups and the local one is deleted at
			// once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		// n_applyAsInt.__abstract
		static  Delegate cb_applyAsInt_Ljava_lang_Object_Ljava_lang_Object_;

		static Delegate GetApplyAsInt_Ljava_lang_Object_Ljava_lang_Object_Handler ()
		{
			// Lazily creates the wrapper delegate around n_ApplyAsInt and caches it in the static
			// field for reuse.
			if (cb_applyAsInt_Ljava_lang_Object_Ljava_lang_Object_ == null)
				cb_applyAsInt_Ljava_lang_Object_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_I) n_ApplyAsInt_Ljava_lang_Object_Ljava_lang_Object_);
			return cb_applyAsInt_Ljava_lang_Object_Ljava_lang_Object_;
		}

		static int n_ApplyAsInt_Ljava_lang_Object_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Org.Apache.Commons.Lang3.Function.IFailableToIntBiFunction __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Function.IFailableToIntBiFunction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The two argument handles stay owned by the Java caller because of DoNotTransfer.
			// They are passed on in order as p0 and p1.
			global::Java.Lang.Object? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object? p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ApplyAsInt (p0, p1);
			return __ret;
		}

		IntPtr id_applyAsInt_Ljava_lang_Object_Ljava_lang_Object_;
		public unsafe int ApplyAsInt (global::Java.Lang.Object? p0, global::Java.Lang.Object? p1)
		{
			// Looked up once per instance on the runtime class. Zero means the lookup is still
			// pending.
			if (id_applyAsInt_Ljava_lang_Object_Ljava_lang_Object_ == IntPtr.Zero)
				id_applyAsInt_Ljava_lang_Object_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "applyAsInt", "(Ljava/lang/Object;Ljava/lang/Object;)I");
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			IntPtr native_p1 = JNIEnv.ToLocalJniHandle (p1);
			// The array is sized to the two Object parameters of
			// (Ljava/lang/Object;Ljava/lang/Object;)I. Index 0 carries p0 and index 1 carries p1,
			// matching the Java parameter order.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_applyAsInt_Ljava_lang_Object_Ljava_lang_Object_, __args);
			// Deleting both local references after the call keeps repeated calls from piling them
			// up.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/commons/lang3/function/FailableToIntBiFunction", typeof (IFailableToIntBiFunctionInvoker));
	}
}

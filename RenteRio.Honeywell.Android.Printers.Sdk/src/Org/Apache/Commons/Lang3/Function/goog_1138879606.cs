/*
 * Binds the Java interface that maps one object to a double, in both directions. The abstract
 * class exposes the interface's static nop factory, and an obsolete alias derives from it without
 * being usable. The invoker wraps a Java object implementing the interface: its constructor checks
 * the handle and keeps a global reference to the runtime class. ApplyAsDouble resolves the method
 * once and passes its argument as a temporary local reference. n_ApplyAsDouble carries calls from
 * Java into a managed implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Commons.Lang3.Function {
	[Register ("org/apache/commons/lang3/function/FailableToDoubleFunction", DoNotGenerateAcw=true)]
	public abstract partial class FailableToDoubleFunction : Java.Lang.Object {
		/// <summary>
		/// Internal, so only code in this assembly can derive from the abstract class.
		/// </summary>
		internal FailableToDoubleFunction () {}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableToDoubleFunction']/method[@name='nop' and count(parameter)=0]"
		[Register ("nop", "()Lorg/apache/commons/lang3/function/FailableToDoubleFunction;", "")]
		[global::Java.Interop.JavaTypeParameters (new global::System.String [] {"T","E extends java.lang.Throwable"})]
		public static unsafe global::Org.Apache.Commons.Lang3.Function.IFailableToDoubleFunction? Nop ()
		{
			try {
				// Invokes the parameterless static nop. TransferLocalRef makes the returned
				// wrapper the owner of the local reference it is given.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("nop.()Lorg/apache/commons/lang3/function/FailableToDoubleFunction;", null);
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Function.IFailableToDoubleFunction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/commons/lang3/function/FailableToDoubleFunction", typeof (FailableToDoubleFunction));
	}

	[global::System.Obsolete ("Use the 'FailableToDoubleFunction' type. This type will be removed in a future release.", true)]
	[Register ("org/apache/commons/lang3/function/FailableToDoubleFunction", DoNotGenerateAcw=true)]
	public abstract partial class FailableToDoubleFunctionConsts : FailableToDoubleFunction {
		/// <summary>
		/// Private, and the class is abstract, so no instance of this alias can be created. The
		/// obsolete attribute's error flag also rejects any reference to it at compile time.
		/// </summary>
		private FailableToDoubleFunctionConsts ()
		{
		}
	}

	[Register ("org/apache/commons/lang3/function/FailableToDoubleFunction", DoNotGenerateAcw=true)]
	internal partial class IFailableToDoubleFunctionInvoker : Java.Lang.Object, IFailableToDoubleFunction {
		// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableToDoubleFunction']"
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

		public static IFailableToDoubleFunction? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IFailableToDoubleFunction> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Executed before the base constructor, so a mismatched handle throws before the
			// wrapper takes ownership of it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.apache.commons.lang3.function.FailableToDoubleFunction"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IFailableToDoubleFunctionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local reference from GetObjectClass is valid only during the current native
			// call, so the class is kept as a global reference. The local one is freed right away.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		// n_applyAsDouble.__abstract
		static  Delegate cb_applyAsDouble_Ljava_lang_Object_;

		static Delegate GetApplyAsDouble_Ljava_lang_Object_Handler ()
		{
			// Built lazily and cached in the static field, so every request gets the same
			// delegate.
			if (cb_applyAsDouble_Ljava_lang_Object_ == null)
				cb_applyAsDouble_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_D) n_ApplyAsDouble_Ljava_lang_Object_);
			return cb_applyAsDouble_Ljava_lang_Object_;
		}

		static double n_ApplyAsDouble_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Apache.Commons.Lang3.Function.IFailableToDoubleFunction __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Function.IFailableToDoubleFunction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer leaves ownership of the incoming argument reference with the Java
			// caller.
			global::Java.Lang.Object? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			double __ret = __this.ApplyAsDouble (p0);
			return __ret;
		}

		IntPtr id_applyAsDouble_Ljava_lang_Object_;
		public unsafe double ApplyAsDouble (global::Java.Lang.Object? p0)
		{
			if (id_applyAsDouble_Ljava_lang_Object_ == IntPtr.Zero)
				id_applyAsDouble_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "applyAsDouble", "(Ljava/lang/Object;)D");
			// The argument becomes a local reference and fills the single slot of the
			// stack-allocated array. This matches the one Object parameter in the descriptor
			// (Ljava/lang/Object;)D.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			double __ret = JNIEnv.CallDoubleMethod (((global::Java.Lang.Object) this).Handle, id_applyAsDouble_Ljava_lang_Object_, __args);
			// Released once the call returns, so repeated calls do not accumulate local
			// references.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/commons/lang3/function/FailableToDoubleFunction", typeof (IFailableToDoubleFunctionInvoker));
	}
}

/*
 * Binds the Java interface that maps two objects to a double. The abstract class exposes the
 * static nop factory, and an obsolete alias derives from it but cannot be instantiated or
 * referenced. The invoker checks that a handle implements the interface and holds a global
 * reference to the object's runtime class. ApplyAsDouble looks up the method once per instance and
 * passes both arguments as temporary local references. n_ApplyAsDouble unwraps calls coming from
 * Java and forwards them to the managed implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Commons.Lang3.Function {
	[Register ("org/apache/commons/lang3/function/FailableToDoubleBiFunction", DoNotGenerateAcw=true)]
	public abstract partial class FailableToDoubleBiFunction : Java.Lang.Object {
		/// <summary>
		/// Internal, so subclasses can only come from this assembly.
		/// </summary>
		internal FailableToDoubleBiFunction () {}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableToDoubleBiFunction']/method[@name='nop' and count(parameter)=0]"
		[Register ("nop", "()Lorg/apache/commons/lang3/function/FailableToDoubleBiFunction;", "")]
		[global::Java.Interop.JavaTypeParameters (new global::System.String [] {"T","U","E extends java.lang.Throwable"})]
		public static unsafe global::Org.Apache.Commons.Lang3.Function.IFailableToDoubleBiFunction? Nop ()
		{
			try {
				// Calls the parameterless static nop. The result's local reference is transferred
				// to the interface wrapper that is returned.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("nop.()Lorg/apache/commons/lang3/function/FailableToDoubleBiFunction;", null);
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Function.IFailableToDoubleBiFunction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/commons/lang3/function/FailableToDoubleBiFunction", typeof (FailableToDoubleBiFunction));
	}

	[global::System.Obsolete ("Use the 'FailableToDoubleBiFunction' type. This type will be removed in a future release.", true)]
	[Register ("org/apache/commons/lang3/function/FailableToDoubleBiFunction", DoNotGenerateAcw=true)]
	public abstract partial class FailableToDoubleBiFunctionConsts : FailableToDoubleBiFunction {
		/// <summary>
		/// With this private constructor on an abstract class, no instance can exist. The obsolete
		/// attribute's error flag makes every use a compile error.
		/// </summary>
		private FailableToDoubleBiFunctionConsts ()
		{
		}
	}

	[Register ("org/apache/commons/lang3/function/FailableToDoubleBiFunction", DoNotGenerateAcw=true)]
	internal partial class IFailableToDoubleBiFunctionInvoker : Java.Lang.Object, IFailableToDoubleBiFunction {
		// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableToDoubleBiFunction']"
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

		public static IFailableToDoubleBiFunction? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IFailableToDoubleBiFunction> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Evaluated before the base constructor, so an object of the wrong Java type is
			// rejected before the wrapper owns the handle.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.apache.commons.lang3.function.FailableToDoubleBiFunction"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IFailableToDoubleBiFunctionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Method lookups use the object's actual runtime class. Its local reference only lasts
			// for the current native call, so it is promoted to a global reference and the local
			// one is deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		// n_applyAsDouble.__abstract
		static  Delegate cb_applyAsDouble_Ljava_lang_Object_Ljava_lang_Object_;

		static Delegate GetApplyAsDouble_Ljava_lang_Object_Ljava_lang_Object_Handler ()
		{
			// Created on first request and cached, so later requests return the same delegate.
			if (cb_applyAsDouble_Ljava_lang_Object_Ljava_lang_Object_ == null)
				cb_applyAsDouble_Ljava_lang_Object_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_D) n_ApplyAsDouble_Ljava_lang_Object_Ljava_lang_Object_);
			return cb_applyAsDouble_Ljava_lang_Object_Ljava_lang_Object_;
		}

		static double n_ApplyAsDouble_Ljava_lang_Object_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Org.Apache.Commons.Lang3.Function.IFailableToDoubleBiFunction __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Function.IFailableToDoubleBiFunction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Both argument handles are wrapped with DoNotTransfer, so the Java caller keeps
			// ownership. They reach ApplyAsDouble in the same order, p0 then p1.
			global::Java.Lang.Object? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object? p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer);
			double __ret = __this.ApplyAsDouble (p0, p1);
			return __ret;
		}

		IntPtr id_applyAsDouble_Ljava_lang_Object_Ljava_lang_Object_;
		public unsafe double ApplyAsDouble (global::Java.Lang.Object? p0, global::Java.Lang.Object? p1)
		{
			// A zero ID marks a lookup not yet done. The ID found on the runtime class is reused
			// for later calls on this instance.
			if (id_applyAsDouble_Ljava_lang_Object_Ljava_lang_Object_ == IntPtr.Zero)
				id_applyAsDouble_Ljava_lang_Object_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "applyAsDouble", "(Ljava/lang/Object;Ljava/lang/Object;)D");
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			IntPtr native_p1 = JNIEnv.ToLocalJniHandle (p1);
			// There are two slots, one per Object in the descriptor
			// (Ljava/lang/Object;Ljava/lang/Object;)D. Slot 0 gets p0 and slot 1 gets p1, so
			// swapping them would swap the arguments Java sees.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			double __ret = JNIEnv.CallDoubleMethod (((global::Java.Lang.Object) this).Handle, id_applyAsDouble_Ljava_lang_Object_Ljava_lang_Object_, __args);
			// Both temporary local references are released after the call so they do not build up
			// across repeated calls.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/commons/lang3/function/FailableToDoubleBiFunction", typeof (IFailableToDoubleBiFunctionInvoker));
	}
}

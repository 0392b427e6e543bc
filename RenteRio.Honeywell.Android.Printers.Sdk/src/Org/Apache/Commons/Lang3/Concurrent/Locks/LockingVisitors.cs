/*
 * Exposes the Java LockingVisitors class and its nested LockVisitor, ReadWriteLockVisitor and
 * StampedLockVisitor types to C# by forwarding each member through JNI. Each wrapper type holds a
 * static JniPeerMembers table keyed by its JNI class name. Every call looks up the Java method in
 * that table by a "name.signature" string, packs its arguments into a stack-allocated
 * JniArgumentValue array, invokes it, and wraps any returned local reference as a managed peer.
 * The two static factories return visitor peers, and LockVisitor's virtual members forward to
 * Java, while its cb_/Get...Handler/n_ triples let Java call back into managed overrides of those
 * same members. Java type parameters are erased, so objects, locks, results, functions and
 * consumers travel as Java.Lang.Object or as untyped interfaces.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Org.Apache.Commons.Lang3.Concurrent.Locks {
	/// <summary>
	/// Binds this managed type to the Java class named in the attribute; DoNotGenerateAcw means no
	/// Java callable wrapper is emitted for the type itself, so it wraps an existing Java class
	/// rather than defining a new one.
	/// </summary>
	[Register ("org/apache/commons/lang3/concurrent/locks/LockingVisitors", DoNotGenerateAcw=true)]
	public class LockingVisitors : Java.Lang.Object {
		/// <summary>
		/// JNI class handle read from the shared _members table; "new" hides the base member of the
		/// same name so each nested type reports its own Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Used by the runtime to wrap a Java instance that already exists; transfer says whether
		/// the peer takes over the given reference or leaves it with the caller.
		/// </summary>
		protected LockingVisitors (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Per-type member table that resolves Java method and constructor IDs for the class named
		/// here, and every JNI call in this type goes through it. The JNI name must match the Java
		/// class exactly, or lookups fail at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/commons/lang3/concurrent/locks/LockingVisitors", typeof (LockingVisitors));

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override unsafe global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this type's own table makes the base class resolve members against
			// LockingVisitors rather than java.lang.Object.
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType let the base class tell this bound type apart from
			// managed subclasses when it chooses how to dispatch JNI calls.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Maps this constructor to the Java no-argument constructor, whose descriptor is "()V".
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe LockingVisitors () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a peer is already attached, for example when the runtime
			// activates this object for an existing Java instance, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing the runtime type lets a managed subclass get an instance of its own Java
				// class instead of plain LockingVisitors; null means the constructor takes no
				// arguments.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// TransferLocalRef hands the new local reference to this peer, which takes
				// ownership of it, so the reference must not be deleted here.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction only after SetHandle has attached the handle, so the peer
				// is in place before the Java constructor finishes.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}


		/// <summary>
		/// Binds the Java static method reentrantReadWriteLockVisitor; JavaTypeParameters records
		/// its type parameter O, and because O is erased the argument is a plain Java.Lang.Object.
		/// </summary>
		[Register ("reentrantReadWriteLockVisitor", "(Ljava/lang/Object;)Lorg/apache/commons/lang3/concurrent/locks/LockingVisitors$ReadWriteLockVisitor;", "")]
		[global::Java.Interop.JavaTypeParameters (new [] {"O"})]
		public static unsafe global::Org.Apache.Commons.Lang3.Concurrent.Locks.LockingVisitors.ReadWriteLockVisitor ReentrantReadWriteLockVisitor (global::Java.Lang.Object @object)
		{
			// ToLocalJniHandle makes a new local reference, or IntPtr.Zero for a null object; the
			// finally block deletes it whether or not the call throws.
			IntPtr native_object = JNIEnv.ToLocalJniHandle (@object);
			try {
				// The argument array is sized to the Java parameter count and lives on the stack
				// only for this call, which is enough because JNI reads it during the call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_object);
				// The id is the method name, a dot, then the JNI descriptor; it must match the
				// Java signature exactly, or the lookup fails on first use.
				JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("reentrantReadWriteLockVisitor.(Ljava/lang/Object;)Lorg/apache/commons/lang3/concurrent/locks/LockingVisitors$ReadWriteLockVisitor;", __args);
				// The result is a new local reference; TransferLocalRef gives it to GetObject,
				// which may return an already registered peer for that Java object, and a null
				// reference gives null.
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Concurrent.Locks.LockingVisitors.ReadWriteLockVisitor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_object);
				// Keeps the managed argument reachable until the Java call has returned, so its
				// wrapper cannot be collected and its Java object released while the call is still
				// running.
				GC.KeepAlive (@object);
			}
		}


		/// <summary>
		/// Binds the Java static method stampedLockVisitor under the C# name
		/// InvokeStampedLockVisitor; marshaling matches ReentrantReadWriteLockVisitor, and only the
		/// id and the wrapped result type differ.
		/// </summary>
		[Register ("stampedLockVisitor", "(Ljava/lang/Object;)Lorg/apache/commons/lang3/concurrent/locks/LockingVisitors$StampedLockVisitor;", "")]
		[global::Java.Interop.JavaTypeParameters (new [] {"O"})]
		public static unsafe global::Org.Apache.Commons.Lang3.Concurrent.Locks.LockingVisitors.StampedLockVisitor InvokeStampedLockVisitor (global::Java.Lang.Object @object)
		{
			IntPtr native_object = JNIEnv.ToLocalJniHandle (@object);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_object);
				JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("stampedLockVisitor.(Ljava/lang/Object;)Lorg/apache/commons/lang3/concurrent/locks/LockingVisitors$StampedLockVisitor;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Concurrent.Locks.LockingVisitors.StampedLockVisitor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_object);
				GC.KeepAlive (@object);
			}
		}

		/// <summary>
		/// Base peer for both visitor kinds. Its Java type parameters O and L are erased, which is
		/// why Object and Lock surface as Java.Lang.Object.
		/// </summary>
		[Register ("org/apache/commons/lang3/concurrent/locks/LockingVisitors$LockVisitor", DoNotGenerateAcw=true)]
		[global::Java.Interop.JavaTypeParameters (new [] {"O","L"})]
		public class LockVisitor : global::Java.Lang.Object {
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			// Wraps an existing Java LockVisitor; the two subclasses chain to this constructor
			// from their own wrapping constructors.
			protected LockVisitor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Separate member table for the nested Java class, whose JNI name uses $ as JNI spells
			// nested classes; members declared in LockVisitor resolve through this table, not the
			// outer one.
			static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/commons/lang3/concurrent/locks/LockingVisitors$LockVisitor", typeof (global::Org.Apache.Commons.Lang3.Concurrent.Locks.LockingVisitors.LockVisitor));

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override unsafe global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			// Maps to the Java constructor taking an object, a lock and two suppliers; it is
			// protected, so only subclasses construct through it.
			[Register (".ctor", "(Ljava/lang/Object;Ljava/lang/Object;Ljava/util/function/Supplier;Ljava/util/function/Supplier;)V", "")]
			protected unsafe LockVisitor (global::Java.Lang.Object @object, global::Java.Lang.Object @lock, global::Java.Util.Functions.ISupplier readLockSupplier, global::Java.Util.Functions.ISupplier writeLockSupplier) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips Java construction when the runtime has already attached a handle, as in
				// the default constructor.
				if (Handle != IntPtr.Zero)
					return;

				// The object and the lock are arbitrary Java.Lang.Object values, so each gets its
				// own local reference, and both references are deleted in the finally block.
				IntPtr native_object = JNIEnv.ToLocalJniHandle (@object);
				IntPtr native_lock = JNIEnv.ToLocalJniHandle (@lock);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue (native_object);
					__args [1] = new JniArgumentValue (native_lock);
					// Suppliers are interfaces whose implementations must be Java.Lang.Object
					// peers, and their existing Handle is passed directly, so no local reference
					// is made or deleted for them. Null becomes IntPtr.Zero, and an implementation
					// that is not a Java.Lang.Object makes the cast throw InvalidCastException.
					__args [2] = new JniArgumentValue (readLockSupplier == null ? IntPtr.Zero : ((global::Java.Lang.Object) readLockSupplier).Handle);
					__args [3] = new JniArgumentValue (writeLockSupplier == null ? IntPtr.Zero : ((global::Java.Lang.Object) writeLockSupplier).Handle);
					// The descriptor lists the four parameters in the same order as the argument
					// array; reordering either one without the other would pass values to the
					// wrong Java parameters.
					JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Object;Ljava/lang/Object;Ljava/util/function/Supplier;Ljava/util/function/Supplier;)V", ((object) this).GetType (), __args);
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Object;Ljava/lang/Object;Ljava/util/function/Supplier;Ljava/util/function/Supplier;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_object);
					JNIEnv.DeleteLocalRef (native_lock);
					// All four arguments stay reachable until construction ends; this matters most
					// for the suppliers, because only their borrowed handles were passed.
					GC.KeepAlive (@object);
					GC.KeepAlive (@lock);
					GC.KeepAlive (readLockSupplier);
					GC.KeepAlive (writeLockSupplier);
				}
			}

			// Cached callback delegate for getLock, created on first request and then reused for
			// later registrations.
			static Delegate cb_getLock;
#pragma warning disable 0169
			// Named as the third argument of the Register attribute on Lock's getter. The runtime
			// calls it when a managed subclass overrides Lock, binding Java's getLock to
			// n_GetLock. It is reached only through that name, which is why unused-member warnings
			// are silenced around it.
			static Delegate GetGetLockHandler ()
			{
				if (cb_getLock == null)
					cb_getLock = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLock);
				return cb_getLock;
			}

			// Entry point from Java: wraps the incoming this with DoNotTransfer because the caller
			// still owns that reference, reads the managed (possibly overridden) Lock, and returns
			// a new local reference as Java's result.
			static IntPtr n_GetLock (IntPtr jnienv, IntPtr native__this)
			{
				global::Org.Apache.Commons.Lang3.Concurrent.Locks.LockingVisitors.LockVisitor __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Concurrent.Locks.LockingVisitors.LockVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Lock);
			}
#pragma warning restore 0169

			// The getter calls Java getLock through InvokeVirtualObjectMethod, which picks virtual
			// or nonvirtual dispatch from the instance's runtime type, so a managed override that
			// calls base reaches the Java method rather than itself.
			public virtual unsafe global::Java.Lang.Object Lock
			{
				[Register ("getLock", "()Ljava/lang/Object;", "GetGetLockHandler")]
				get {
					const string __id = "getLock.()Ljava/lang/Object;";
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned local reference with TransferLocalRef so the wrapper owns
					// or releases it; a null result gives null.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
				}
			}
			// Cached delegate for getObject, following the same lazy create-and-reuse rule as
			// cb_getLock.
			static Delegate cb_getObject;
#pragma warning disable 0169
			static Delegate GetGetObjectHandler ()
			{
				if (cb_getObject == null)
					cb_getObject = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetObject);
				return cb_getObject;
			}

			// Java-to-managed path for getObject, mirroring n_GetLock: the caller's reference is
			// borrowed, and the managed value goes back as a new local reference.
			static IntPtr n_GetObject (IntPtr jnienv, IntPtr native__this)
			{
				global::Org.Apache.Commons.Lang3.Concurrent.Locks.LockingVisitors.LockVisitor __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Concurrent.Locks.LockingVisitors.LockVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Object);
			}
#pragma warning restore 0169

			// The getter forwards to Java getObject with no arguments, so null is passed in place
			// of an argument array.
			public virtual unsafe global::Java.Lang.Object Object
			{
				[Register ("getObject", "()Ljava/lang/Object;", "GetGetObjectHandler")]
				get {
					const string __id = "getObject.()Ljava/lang/Object;";
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
				}
			}
			// Cached delegate for the acceptReadLocked callback, built once from
			// n_AcceptReadLocked... and returned on every later request.
			static Delegate cb_acceptReadLocked_Lorg_apache_commons_lang3_function_FailableConsumer_;
#pragma warning disable 0169
			static Delegate GetAcceptReadLocked_Lorg_apache_commons_lang3_function_FailableConsumer_Handler ()
			{
				if (cb_acceptReadLocked_Lorg_apache_commons_lang3_function_FailableConsumer_ == null)
					cb_acceptReadLocked_Lorg_apache_commons_lang3_function_FailableConsumer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AcceptReadLocked_Lorg_apache_commons_lang3_function_FailableConsumer_);
				return cb_acceptReadLocked_Lorg_apache_commons_lang3_function_FailableConsumer_;
			}

			// Called from Java when a managed subclass overrides AcceptReadLocked. The consumer
			// handle is wrapped with DoNotTransfer because Java still owns it, and a null handle
			// yields a null p0, which is passed on as is.
			static void n_AcceptReadLocked_Lorg_apache_commons_lang3_function_FailableConsumer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_consumer)
			{
				global::Org.Apache.Commons.Lang3.Concurrent.Locks.LockingVisitors.LockVisitor __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Concurrent.Locks.LockingVisitors.LockVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Org.Apache.Commons.Lang3.Function.IFailableConsumer? p0 = global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Function.IFailableConsumer> (native_consumer, JniHandleOwnership.DoNotTransfer);
				__this.AcceptReadLocked (p0);
			}
#pragma warning restore 0169

			// Forwards to Java acceptReadLocked, passing the consumer's own handle, so the
			// consumer must be a Java.Lang.Object peer or null.
			[Register ("acceptReadLocked", "(Lorg/apache/commons/lang3/function/FailableConsumer;)V", "GetAcceptReadLocked_Lorg_apache_commons_lang3_function_FailableConsumer_Handler")]
			public virtual unsafe void AcceptReadLocked (global::Org.Apache.Commons.Lang3.Function.IFailableConsumer consumer)
			{
				const string __id = "acceptReadLocked.(Lorg/apache/commons/lang3/function/FailableConsumer;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (consumer == null ? IntPtr.Zero : ((global::Java.Lang.Object) consumer).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Only the consumer needs keeping alive here, because this peer is already
					// held by the caller for the length of the call.
					GC.KeepAlive (consumer);
				}
			}
			// Cached delegate for acceptWriteLocked; it is set up exactly like the read-locked
			// one, with only the target method different.
			static Delegate cb_acceptWriteLocked_Lorg_apache_commons_lang3_function_FailableConsumer_;
#pragma warning disable 0169
			static Delegate GetAcceptWriteLocked_Lorg_apache_commons_lang3_function_FailableConsumer_Handler ()
			{
				if (cb_acceptWriteLocked_Lorg_apache_commons_lang3_function_FailableConsumer_ == null)
					cb_acceptWriteLocked_Lorg_apache_commons_lang3_function_FailableConsumer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AcceptWriteLocked_Lorg_apache_commons_lang3_function_FailableConsumer_);
				return cb_acceptWriteLocked_Lorg_apache_commons_lang3_function_FailableConsumer_;
			}

			// Java-to-managed path for acceptWriteLocked; argument handling matches
			// n_AcceptReadLocked..., and it calls the managed AcceptWriteLocked.
			static void n_AcceptWriteLocked_Lorg_apache_commons_lang3_function_FailableConsumer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_consumer)
			{
				global::Org.Apache.Commons.Lang3.Concurrent.Locks.LockingVisitors.LockVisitor __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Concurrent.Locks.LockingVisitors.LockVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Org.Apache.Commons.Lang3.Function.IFailableConsumer? p0 = global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Function.IFailableConsumer> (native_consumer, JniHandleOwnership.DoNotTransfer);
				__this.AcceptWriteLocked (p0);
			}
#pragma warning restore 0169

			// Forwards to Java acceptWriteLocked; the marshaling is the same as AcceptReadLocked,
			// and only the id string differs.
			[Register ("acceptWriteLocked", "(Lorg/apache/commons/lang3/function/FailableConsumer;)V", "GetAcceptWriteLocked_Lorg_apache_commons_lang3_function_FailableConsumer_Handler")]
			public virtual unsafe void AcceptWriteLocked (global::Org.Apache.Commons.Lang3.Function.IFailableConsumer consumer)
			{
				const string __id = "acceptWriteLocked.(Lorg/apache/commons/lang3/function/FailableConsumer;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (consumer == null ? IntPtr.Zero : ((global::Java.Lang.Object) consumer).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (consumer);
				}
			}

			// Cached delegate for applyReadLocked, whose JNI shape (_JniMarshal_PPL_L) takes one
			// reference and returns one.
			static Delegate cb_applyReadLocked_Lorg_apache_commons_lang3_function_FailableFunction_;
#pragma warning disable 0169
			static Delegate GetApplyReadLocked_Lorg_apache_commons_lang3_function_FailableFunction_Handler ()
			{
				if (cb_applyReadLocked_Lorg_apache_commons_lang3_function_FailableFunction_ == null)
					cb_applyReadLocked_Lorg_apache_commons_lang3_function_FailableFunction_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ApplyReadLocked_Lorg_apache_commons_lang3_function_FailableFunction_);
				return cb_applyReadLocked_Lorg_apache_commons_lang3_function_FailableFunction_;
			}

			// Called from Java for a managed override of ApplyReadLocked; the function handle is
			// borrowed, not owned.
			static IntPtr n_ApplyReadLocked_Lorg_apache_commons_lang3_function_FailableFunction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_function)
			{
				global::Org.Apache.Commons.Lang3.Concurrent.Locks.LockingVisitors.LockVisitor __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Concurrent.Locks.LockingVisitors.LockVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Org.Apache.Commons.Lang3.Function.IFailableFunction? p0 = global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Function.IFailableFunction> (native_function, JniHandleOwnership.DoNotTransfer);
				// ToLocalJniHandle turns the managed result into a new local reference, or
				// IntPtr.Zero for null, which Java receives as the return value.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ApplyReadLocked (p0));
				return __ret;
			}
#pragma warning restore 0169

			// Forwards to Java applyReadLocked; the Java type parameter T is erased, so the result
			// comes back as Java.Lang.Object and any narrower type is up to the caller.
			[Register ("applyReadLocked", "(Lorg/apache/commons/lang3/function/FailableFunction;)Ljava/lang/Object;", "GetApplyReadLocked_Lorg_apache_commons_lang3_function_FailableFunction_Handler")]
			[global::Java.Interop.JavaTypeParameters (new [] {"T"})]
			public virtual unsafe global::Java.Lang.Object ApplyReadLocked (global::Org.Apache.Commons.Lang3.Function.IFailableFunction function)
			{
				const string __id = "applyReadLocked.(Lorg/apache/commons/lang3/function/FailableFunction;)Ljava/lang/Object;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (function == null ? IntPtr.Zero : ((global::Java.Lang.Object) function).Handle);
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Takes ownership of the returned local reference through GetObject; a null
					// Java result gives a null managed result.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (function);
				}
			}
			// Cached delegate for applyWriteLocked, built lazily like the other handler delegates.
			static Delegate cb_applyWriteLocked_Lorg_apache_commons_lang3_function_FailableFunction_;
#pragma warning disable 0169
			static Delegate GetApplyWriteLocked_Lorg_apache_commons_lang3_function_FailableFunction_Handler ()
			{
				if (cb_applyWriteLocked_Lorg_apache_commons_lang3_function_FailableFunction_ == null)
					cb_applyWriteLocked_Lorg_apache_commons_lang3_function_FailableFunction_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ApplyWriteLocked_Lorg_apache_commons_lang3_function_FailableFunction_);
				return cb_applyWriteLocked_Lorg_apache_commons_lang3_function_FailableFunction_;
			}

			// Java-to-managed path for applyWriteLocked; it mirrors n_ApplyReadLocked... but calls
			// the managed ApplyWriteLocked.
			static IntPtr n_ApplyWriteLocked_Lorg_apache_commons_lang3_function_FailableFunction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_function)
			{
				global::Org.Apache.Commons.Lang3.Concurrent.Locks.LockingVisitors.LockVisitor __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Concurrent.Locks.LockingVisitors.LockVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Org.Apache.Commons.Lang3.Function.IFailableFunction? p0 = global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Function.IFailableFunction> (native_function, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ApplyWriteLocked (p0));
				return __ret;
			}
#pragma warning restore 0169

			// Forwards to Java applyWriteLocked; the marshaling is identical to ApplyReadLocked
			// apart from the id string.
			[Register ("applyWriteLocked", "(Lorg/apache/commons/lang3/function/FailableFunction;)Ljava/lang/Object;", "GetApplyWriteLocked_Lorg_apache_commons_lang3_function_FailableFunction_Handler")]
			[global::Java.Interop.JavaTypeParameters (new [] {"T"})]
			public virtual unsafe global::Java.Lang.Object ApplyWriteLocked (global::Org.Apache.Commons.Lang3.Function.IFailableFunction function)
			{
				const string __id = "applyWriteLocked.(Lorg/apache/commons/lang3/function/FailableFunction;)Ljava/lang/Object;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (function == null ? IntPtr.Zero : ((global::Java.Lang.Object) function).Handle);
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (function);
				}
			}

			// Cached delegate for lockAcceptUnlock; its shape _JniMarshal_PPLL_V takes two
			// references and returns nothing.
			static Delegate cb_lockAcceptUnlock_Ljava_util_function_Supplier_Lorg_apache_commons_lang3_function_FailableConsumer_;
#pragma warning disable 0169
			static Delegate GetLockAcceptUnlock_Ljava_util_function_Supplier_Lorg_apache_commons_lang3_function_FailableConsumer_Handler ()
			{
				if (cb_lockAcceptUnlock_Ljava_util_function_Supplier_Lorg_apache_commons_lang3_function_FailableConsumer_ == null)
					cb_lockAcceptUnlock_Ljava_util_function_Supplier_Lorg_apache_commons_lang3_function_FailableConsumer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_LockAcceptUnlock_Ljava_util_function_Supplier_Lorg_apache_commons_lang3_function_FailableConsumer_);
				return cb_lockAcceptUnlock_Ljava_util_function_Supplier_Lorg_apache_commons_lang3_function_FailableConsumer_;
			}

			// Called from Java for a managed override of LockAcceptUnlock; both the supplier and
			// the consumer handles are borrowed with DoNotTransfer, and either may arrive as null.
			static void n_LockAcceptUnlock_Ljava_util_function_Supplier_Lorg_apache_commons_lang3_function_FailableConsumer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_lockSupplier, IntPtr native_consumer)
			{
				global::Org.Apache.Commons.Lang3.Concurrent.Locks.LockingVisitors.LockVisitor __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Concurrent.Locks.LockingVisitors.LockVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Util.Functions.ISupplier? p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Functions.ISupplier> (native_lockSupplier, JniHandleOwnership.DoNotTransfer);
				global::Org.Apache.Commons.Lang3.Function.IFailableConsumer? p1 = global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Function.IFailableConsumer> (native_consumer, JniHandleOwnership.DoNotTransfer);
				__this.LockAcceptUnlock (p0, p1);
			}
#pragma warning restore 0169

			// Protected, so it is callable and overridable only from subclasses; an override is
			// reached from Java through n_LockAcceptUnlock... once the runtime registers the
			// handler named in the attribute.
			[Register ("lockAcceptUnlock", "(Ljava/util/function/Supplier;Lorg/apache/commons/lang3/function/FailableConsumer;)V", "GetLockAcceptUnlock_Ljava_util_function_Supplier_Lorg_apache_commons_lang3_function_FailableConsumer_Handler")]
			protected virtual unsafe void LockAcceptUnlock (global::Java.Util.Functions.ISupplier lockSupplier, global::Org.Apache.Commons.Lang3.Function.IFailableConsumer consumer)
			{
				const string __id = "lockAcceptUnlock.(Ljava/util/function/Supplier;Lorg/apache/commons/lang3/function/FailableConsumer;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// Both arguments pass their existing handles in declaration order (supplier
					// first, then consumer) to match the descriptor; null becomes IntPtr.Zero.
					__args [0] = new JniArgumentValue (lockSupplier == null ? IntPtr.Zero : ((global::Java.Lang.Object) lockSupplier).Handle);
					__args [1] = new JniArgumentValue (consumer == null ? IntPtr.Zero : ((global::Java.Lang.Object) consumer).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Both arguments stay reachable until the Java call returns, since only
					// borrowed handles were passed.
					GC.KeepAlive (lockSupplier);
					GC.KeepAlive (consumer);
				}
			}

			// Cached delegate for lockApplyUnlock, whose shape _JniMarshal_PPLL_L takes two
			// references and returns one.
			static Delegate cb_lockApplyUnlock_Ljava_util_function_Supplier_Lorg_apache_commons_lang3_function_FailableFunction_;
#pragma warning disable 0169
			static Delegate GetLockApplyUnlock_Ljava_util_function_Supplier_Lorg_apache_commons_lang3_function_FailableFunction_Handler ()
			{
				if (cb_lockApplyUnlock_Ljava_util_function_Supplier_Lorg_apache_commons_lang3_function_FailableFunction_ == null)
					cb_lockApplyUnlock_Ljava_util_function_Supplier_Lorg_apache_commons_lang3_function_FailableFunction_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_LockApplyUnlock_Ljava_util_function_Supplier_Lorg_apache_commons_lang3_function_FailableFunction_);
				return cb_lockApplyUnlock_Ljava_util_function_Supplier_Lorg_apache_commons_lang3_function_FailableFunction_;
			}

			// Java-to-managed path for lockApplyUnlock: it wraps the supplier and the function
			// without taking ownership and returns the managed result as a new local reference.
			static IntPtr n_LockApplyUnlock_Ljava_util_function_Supplier_Lorg_apache_commons_lang3_function_FailableFunction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_lockSupplier, IntPtr native_function)
			{
				global::Org.Apache.Commons.Lang3.Concurrent.Locks.LockingVisitors.LockVisitor __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Concurrent.Locks.LockingVisitors.LockVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Util.Functions.ISupplier? p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Functions.ISupplier> (native_lockSupplier, JniHandleOwnership.DoNotTransfer);
				global::Org.Apache.Commons.Lang3.Function.IFailableFunction? p1 = global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Function.IFailableFunction> (native_function, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.LockApplyUnlock (p0, p1));
				return __ret;
			}
#pragma warning restore 0169

			// Protected and virtual like LockAcceptUnlock, but it returns the Java result wrapped
			// as Java.Lang.Object, with T erased.
			[Register ("lockApplyUnlock", "(Ljava/util/function/Supplier;Lorg/apache/commons/lang3/function/FailableFunction;)Ljava/lang/Object;", "GetLockApplyUnlock_Ljava_util_function_Supplier_Lorg_apache_commons_lang3_function_FailableFunction_Handler")]
			[global::Java.Interop.JavaTypeParameters (new [] {"T"})]
			protected virtual unsafe global::Java.Lang.Object LockApplyUnlock (global::Java.Util.Functions.ISupplier lockSupplier, global::Org.Apache.Commons.Lang3.Function.IFailableFunction function)
			{
				const string __id = "lockApplyUnlock.(Ljava/util/function/Supplier;Lorg/apache/commons/lang3/function/FailableFunction;)Ljava/lang/Object;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (lockSupplier == null ? IntPtr.Zero : ((global::Java.Lang.Object) lockSupplier).Handle);
					__args [1] = new JniArgumentValue (function == null ? IntPtr.Zero : ((global::Java.Lang.Object) function).Handle);
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (lockSupplier);
					GC.KeepAlive (function);
				}
			}

		}

		/// <summary>
		/// Visitor peer for the nested Java ReadWriteLockVisitor class; members inherited from
		/// LockVisitor keep resolving through LockVisitor's table.
		/// </summary>
		[Register ("org/apache/commons/lang3/concurrent/locks/LockingVisitors$ReadWriteLockVisitor", DoNotGenerateAcw=true)]
		[global::Java.Interop.JavaTypeParameters (new [] {"O"})]
		public class ReadWriteLockVisitor : global::Org.Apache.Commons.Lang3.Concurrent.Locks.LockingVisitors.LockVisitor {
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			protected ReadWriteLockVisitor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Member table for ReadWriteLockVisitor itself, which is used by its constructor and
			// by the Threshold properties.
			static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/commons/lang3/concurrent/locks/LockingVisitors$ReadWriteLockVisitor", typeof (global::Org.Apache.Commons.Lang3.Concurrent.Locks.LockingVisitors.ReadWriteLockVisitor));

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override unsafe global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			// Maps to the Java constructor taking an object and a ReadWriteLock; it is protected,
			// so only subclasses create instances directly.
			[Register (".ctor", "(Ljava/lang/Object;Ljava/util/concurrent/locks/ReadWriteLock;)V", "")]
			protected unsafe ReadWriteLockVisitor (global::Java.Lang.Object @object, global::Java.Util.Concurrent.Locks.IReadWriteLock readWriteLock) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				// Only the object gets a new local reference; the lock is an interface peer whose
				// existing Handle is passed, so the finally block deletes just one reference.
				IntPtr native_object = JNIEnv.ToLocalJniHandle (@object);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_object);
					// Passes null as IntPtr.Zero, and the lock implementation must be a
					// Java.Lang.Object or the cast throws.
					__args [1] = new JniArgumentValue (readWriteLock == null ? IntPtr.Zero : ((global::Java.Lang.Object) readWriteLock).Handle);
					JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Object;Ljava/util/concurrent/locks/ReadWriteLock;)V", ((object) this).GetType (), __args);
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Object;Ljava/util/concurrent/locks/ReadWriteLock;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_object);
					// Both arguments stay reachable until the Java constructor returns.
					GC.KeepAlive (@object);
					GC.KeepAlive (readWriteLock);
				}
			}

		}

		/// <summary>
		/// Visitor peer for the nested Java StampedLockVisitor class, with its own member table as
		/// in ReadWriteLockVisitor.
		/// </summary>
		[Register ("org/apache/commons/lang3/concurrent/locks/LockingVisitors$StampedLockVisitor", DoNotGenerateAcw=true)]
		[global::Java.Interop.JavaTypeParameters (new [] {"O"})]
		public class StampedLockVisitor : global::Org.Apache.Commons.Lang3.Concurrent.Locks.LockingVisitors.LockVisitor {
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			protected StampedLockVisitor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/commons/lang3/concurrent/locks/LockingVisitors$StampedLockVisitor", typeof (global::Org.Apache.Commons.Lang3.Concurrent.Locks.LockingVisitors.StampedLockVisitor));

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override unsafe global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			// Maps to the Java constructor taking an object and a StampedLock.
			[Register (".ctor", "(Ljava/lang/Object;Ljava/util/concurrent/locks/StampedLock;)V", "")]
			protected unsafe StampedLockVisitor (global::Java.Lang.Object @object, global::Java.Util.Concurrent.Locks.StampedLock stampedLock) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				IntPtr native_object = JNIEnv.ToLocalJniHandle (@object);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_object);
					// StampedLock is a class peer rather than an interface, but its existing
					// Handle is still read through the cast, and null is passed as IntPtr.Zero.
					__args [1] = new JniArgumentValue ((stampedLock == null) ? IntPtr.Zero : ((global::Java.Lang.Object) stampedLock).Handle);
					JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Object;Ljava/util/concurrent/locks/StampedLock;)V", ((object) this).GetType (), __args);
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Object;Ljava/util/concurrent/locks/StampedLock;)V", this, __args);
				} finally {
					// Deletes only the object's local reference, since the StampedLock handle was
					// borrowed rather than created here.
					JNIEnv.DeleteLocalRef (native_object);
					GC.KeepAlive (@object);
					GC.KeepAlive (stampedLock);
				}
			}

		}
	}
}

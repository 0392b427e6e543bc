/*
 * Exposes a Java utility class and its nested functional interfaces to C# through JNI. Each static
 * method turns its managed arguments into JNI handles, calls the Java static method through the
 * shared _members table using a "name.signature" key, frees the local handles, and keeps the
 * managed wrappers alive until the call returns. Each nested Invoker class wraps a Java object
 * that implements one interface: it checks the object's class on construction, keeps a global
 * reference to its concrete class, and looks up method IDs on first use. Calls from Java run the
 * other way, through the static handler delegates named by the interfaces' Register attributes and
 * the n_ callbacks that rebuild managed objects from raw handles. Interface arguments must derive
 * from Java.Lang.Object, because every call casts them to read their handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Org.Apache.Commons.Lang3
{
	/// <java-name>
	/// org/apache/commons/lang3/Functions
	/// </java-name>
	[global::System.Obsolete(@"This class is obsoleted in this android platform")]
	[global::Android.Runtime.Register("org/apache/commons/lang3/Functions", DoNotGenerateAcw = true)]
	public class Functions : global::Java.Lang.Object
	{

		/// <summary>
		/// Returns the JNI handle of the Java class held by _members. The `new` modifier hides the
		/// inherited member of the same name, so code in this type resolves to this class and not
		/// to the base object class. The handle belongs to _members, so callers must not delete it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The runtime reads this property to reach the per-class member table. Lookups for this
		/// wrapper therefore use the Java class named at the _members field, not the generic
		/// java.lang.Object members of the base class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Dynamically invoked by generated code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this tells the base object which Java class and which
		/// managed type mark the edge of this binding. It reads from the same static _members as
		/// class_ref, so every instance reports the same class handle.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Dynamically invoked by generated code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// ManagedPeerType is the typeof(Functions) passed to _members. A managed subclass
		/// therefore still reports this binding's type here, not its own runtime type.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Dynamically invoked by generated code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists instead of creating a new Java object. The
		/// transfer argument tells the base class whether it takes over the reference and must
		/// release it, or must leave the caller's reference alone. The runtime uses this
		/// constructor shape when it needs a managed peer for a Java instance it received.
		/// </summary>
		protected Functions (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// This type has been deprecated by the vendor of this Android platform.
		/// <summary>
		/// <para>Constructs new <c> Functions </c> instance. </para>
		/// <para />
		/// <para>Java documentation: <c> org.apache.commons.lang3.Functions.Functions() </c></para>
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Functions ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java instance is already attached to this peer before the
			// body runs. In that case there is nothing to create, and creating a second Java
			// object would orphan one of them.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance chooses what to create from the object's runtime type, so a
				// managed subclass gets its own Java counterpart instead of a plain instance of
				// the base class. It returns a local reference to the new Java object.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// TransferLocalRef makes this peer the owner of that local reference, so nothing
				// else may delete it. Registering the handle before FinishCreateInstance means the
				// peer is already bound if the Java constructor calls back into managed code.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same "()V" signature used above; the two calls
				// must use matching signatures or the wrong constructor would be paired.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// This type has been deprecated by the vendor of this Android platform.
		/// <summary>
		/// <para><c> FailableBiConsumer </c> s may throw a <c> Throwable </c> </para>
		/// <para>Java documentation: <c> org.apache.commons.lang3.Functions.accept(org.apache.commons.lang3.Functions.FailableBiConsumer, O1, O2) </c></para>
		/// </summary>
		/// <java-name>
		/// accept
		/// </java-name>
		[global::Android.Runtime.Register ("accept", "(Lorg/apache/commons/lang3/Functions$FailableBiConsumer;Ljava/lang/Object;Ljava/lang/Object;)V", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"O1", "O2", "T extends java.lang.Throwable"})]
		public static unsafe void Accept (global::Org.Apache.Commons.Lang3.Functions.IFailableBiConsumer consumer, global::Java.Lang.Object object1, global::Java.Lang.Object object2)
		{
			// Each object argument becomes a new JNI local reference before the call. These
			// handles are owned by this method and are freed in the finally block, so repeated
			// calls don't fill the local-reference table.
			IntPtr native_object1 = global::Android.Runtime.JNIEnv.ToLocalJniHandle (object1);
			// The second handle is created after the first. If creating it throws, it happens
			// before the try block, so the first handle is not covered by the finally cleanup.
			IntPtr native_object2 = global::Android.Runtime.JNIEnv.ToLocalJniHandle (object2);
			try {
				// stackalloc keeps the three argument slots on the stack for the length of the
				// call. Slot order must match the JNI signature in the key below: consumer first,
				// then object1, then object2.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The consumer is passed by its existing handle, not by a new local reference, so
				// nothing is freed for it afterwards. A null consumer is sent as a zero handle,
				// which Java sees as null. A non-null consumer that is not a Java.Lang.Object
				// makes the cast throw InvalidCastException before any Java call is made.
				__args [0] = new JniArgumentValue ((consumer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) consumer).Handle);
				__args [1] = new JniArgumentValue (native_object1);
				__args [2] = new JniArgumentValue (native_object2);
				// The key is the Java method name and its JNI signature joined by a dot. _members
				// resolves it to a static method ID on the Java class and reuses that ID on later
				// calls. The key must match the Register attribute exactly, or the lookup fails
				// when the method is first called.
				_members.StaticMethods.InvokeVoidMethod ("accept.(Lorg/apache/commons/lang3/Functions$FailableBiConsumer;Ljava/lang/Object;Ljava/lang/Object;)V", __args);
			} finally {
				// The finally block runs even when the Java call throws, so both local references
				// are always released on the normal path.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_object1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_object2);
				// KeepAlive keeps each managed wrapper reachable until the Java call has returned.
				// Without it, a wrapper whose handle had only been copied into __args could be
				// collected during the call, and its Java reference released while Java still used
				// it.
				global::System.GC.KeepAlive (consumer);
				global::System.GC.KeepAlive (object1);
				global::System.GC.KeepAlive (object2);
			}
		}

		// This type has been deprecated by the vendor of this Android platform.
		/// <summary>
		/// <para><c> FailableConsumer </c> s may throw a <c> Throwable </c> </para>
		/// <para>Java documentation: <c> org.apache.commons.lang3.Functions.accept(org.apache.commons.lang3.Functions.FailableConsumer, O) </c></para>
		/// </summary>
		/// <java-name>
		/// accept
		/// </java-name>
		[global::Android.Runtime.Register ("accept", "(Lorg/apache/commons/lang3/Functions$FailableConsumer;Ljava/lang/Object;)V", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"O", "T extends java.lang.Throwable"})]
		public static unsafe void Accept (global::Org.Apache.Commons.Lang3.Functions.IFailableConsumer consumer, global::Java.Lang.Object @object)
		{
			// The single-argument overload follows the same pattern as the two-argument Accept,
			// with one local reference, for the object, that this method creates and owns.
			IntPtr native_object = global::Android.Runtime.JNIEnv.ToLocalJniHandle (@object);
			try {
				// Two slots: the consumer handle at index 0 and the object at index 1, in the
				// order of the JNI signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Same rule as the other overloads: null becomes Java null, and a non-null
				// consumer must be a Java.Lang.Object for the cast to succeed.
				__args [0] = new JniArgumentValue ((consumer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) consumer).Handle);
				__args [1] = new JniArgumentValue (native_object);
				// Overloads share the Java name accept, so only the signature part of the key
				// tells this FailableConsumer version apart from the FailableBiConsumer one.
				_members.StaticMethods.InvokeVoidMethod ("accept.(Lorg/apache/commons/lang3/Functions$FailableConsumer;Ljava/lang/Object;)V", __args);
			} finally {
				// Frees only the handle created at the start of the method. The consumer's handle
				// belongs to its wrapper and must not be deleted here.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_object);
				// The consumer and the object are both kept alive because the Java side reads
				// their handles during the call.
				global::System.GC.KeepAlive (consumer);
				global::System.GC.KeepAlive (@object);
			}
		}

		// This type has been deprecated by the vendor of this Android platform.
		/// <summary>
		/// <para><c> FailableBiFunction </c> s may throw a <c> Throwable </c> </para>
		/// <para>Java documentation: <c> org.apache.commons.lang3.Functions.apply(org.apache.commons.lang3.Functions.FailableBiFunction, O1, O2) </c></para>
		/// <para><para>Throwable </para></para>
		/// </summary>
		/// <java-name>
		/// apply
		/// </java-name>
		[global::Android.Runtime.Register ("apply", "(Lorg/apache/commons/lang3/Functions$FailableBiFunction;Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"O1", "O2", "O", "T extends java.lang.Throwable"})]
		public static unsafe global::Java.Lang.Object Apply (global::Org.Apache.Commons.Lang3.Functions.IFailableBiFunction function, global::Java.Lang.Object input1, global::Java.Lang.Object input2)
		{
			// Both inputs are turned into local references owned by this method. The function
			// itself is read from its wrapper and needs no cleanup of its own.
			IntPtr native_input1 = global::Android.Runtime.JNIEnv.ToLocalJniHandle (input1);
			IntPtr native_input2 = global::Android.Runtime.JNIEnv.ToLocalJniHandle (input2);
			try {
				// Three slots, in signature order: function, input1, input2.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null function is sent as a zero handle. A non-null one is cast to
				// Java.Lang.Object to read its handle, and that cast throws for implementations
				// that don't derive from it.
				__args [0] = new JniArgumentValue ((function == null) ? IntPtr.Zero : ((global::Java.Lang.Object) function).Handle);
				__args [1] = new JniArgumentValue (native_input1);
				__args [2] = new JniArgumentValue (native_input2);
				// InvokeObjectMethod returns a JniObjectReference for the Java result, and its
				// Handle is a local reference that someone must release.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("apply.(Lorg/apache/commons/lang3/Functions$FailableBiFunction;Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;", __args);
				// GetObject with TransferLocalRef hands that local reference to the returned
				// wrapper, which then owns it. A Java null result comes back as null. The return
				// sits inside the try block, so the finally block still frees both input handles
				// after the result has been wrapped.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The argument handles are deleted only after the result has been wrapped. Keeping
				// them until then is harmless, because the result has its own reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_input1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_input2);
				// The function and both inputs stay reachable until the Java call and the result
				// wrapping have both finished.
				global::System.GC.KeepAlive (function);
				global::System.GC.KeepAlive (input1);
				global::System.GC.KeepAlive (input2);
			}
		}

		// This type has been deprecated by the vendor of this Android platform.
		/// <summary>
		/// <para><c> FailableFunction </c> s may throw a <c> Throwable </c> </para>
		/// <para>Java documentation: <c> org.apache.commons.lang3.Functions.apply(org.apache.commons.lang3.Functions.FailableFunction, I) </c></para>
		/// <para><para>Throwable </para></para>
		/// </summary>
		/// <java-name>
		/// apply
		/// </java-name>
		[global::Android.Runtime.Register ("apply", "(Lorg/apache/commons/lang3/Functions$FailableFunction;Ljava/lang/Object;)Ljava/lang/Object;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"I", "O", "T extends java.lang.Throwable"})]
		public static unsafe global::Java.Lang.Object Apply (global::Org.Apache.Commons.Lang3.Functions.IFailableFunction function, global::Java.Lang.Object input)
		{
			// Only the input needs a new local reference. The function is passed through its
			// wrapper's handle, as in the two-input Apply.
			IntPtr native_input = global::Android.Runtime.JNIEnv.ToLocalJniHandle (input);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Two slots: the function handle, then the input handle.
				__args [0] = new JniArgumentValue ((function == null) ? IntPtr.Zero : ((global::Java.Lang.Object) function).Handle);
				__args [1] = new JniArgumentValue (native_input);
				// The signature part of this key tells this overload apart from the
				// FailableBiFunction Apply, even though both use the Java name apply.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("apply.(Lorg/apache/commons/lang3/Functions$FailableFunction;Ljava/lang/Object;)Ljava/lang/Object;", __args);
				// Ownership of the returned local reference passes to the wrapper, so the caller
				// gets an object that releases its own reference. A null Java result gives a null
				// return value.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the one local reference this method created. The returned object's
				// reference is separate and is not touched here.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_input);
				global::System.GC.KeepAlive (function);
				global::System.GC.KeepAlive (input);
			}
		}

		// This type has been deprecated by the vendor of this Android platform.
		/// <summary>
		/// <para>Converts the given <c> FailableBiConsumer </c> into a standard <c> BiConsumer </c> . </para>
		/// <para><para>BiConsumer </para></para>
		/// <simplesectsep />
		/// <para>Java documentation: <c> org.apache.commons.lang3.Functions.asBiConsumer(org.apache.commons.lang3.Functions.FailableBiConsumer) </c></para>
		/// </summary>
		/// <java-name>
		/// asBiConsumer
		/// </java-name>
		[global::Android.Runtime.Register ("asBiConsumer", "(Lorg/apache/commons/lang3/Functions$FailableBiConsumer;)Ljava/util/function/BiConsumer;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"O1", "O2"})]
		public static unsafe global::Java.Util.Functions.IBiConsumer AsBiConsumer (global::Org.Apache.Commons.Lang3.Functions.IFailableBiConsumer consumer)
		{
			// Only the interface handle is passed, so this method creates no local reference, and
			// the finally block just keeps the argument alive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null consumer reaches Java as null. A non-null consumer that isn't a
				// Java.Lang.Object fails the cast before the call.
				__args [0] = new JniArgumentValue ((consumer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) consumer).Handle);
				// The key's return part is java/util/function/BiConsumer, and the method ID is
				// resolved and cached by _members the first time this key is used.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("asBiConsumer.(Lorg/apache/commons/lang3/Functions$FailableBiConsumer;)Ljava/util/function/BiConsumer;", __args);
				// The result is typed as the platform's IBiConsumer. GetObject reuses a managed
				// peer if the Java object already has one, and otherwise wraps it in a type that
				// implements the interface. TransferLocalRef gives the returned object ownership
				// of the reference.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Functions.IBiConsumer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the consumer reachable until the Java call has returned, because Java
				// received only its handle.
				global::System.GC.KeepAlive (consumer);
			}
		}

		// This type has been deprecated by the vendor of this Android platform.
		/// <summary>
		/// <para>Converts the given <c> FailableBiFunction </c> into a standard <c> BiFunction </c> . </para>
		/// <para><para>BiFunction </para></para>
		/// <simplesectsep />
		/// <para>Java documentation: <c> org.apache.commons.lang3.Functions.asBiFunction(org.apache.commons.lang3.Functions.FailableBiFunction) </c></para>
		/// </summary>
		/// <java-name>
		/// asBiFunction
		/// </java-name>
		[global::Android.Runtime.Register ("asBiFunction", "(Lorg/apache/commons/lang3/Functions$FailableBiFunction;)Ljava/util/function/BiFunction;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"O1", "O2", "O"})]
		public static unsafe global::Java.Util.Functions.IBiFunction AsBiFunction (global::Org.Apache.Commons.Lang3.Functions.IFailableBiFunction function)
		{
			// Same shape as AsBiConsumer: one argument read from an existing wrapper, one object
			// result, and no local reference to free.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The function handle is the only argument. Passing null gives Java a null
				// function.
				__args [0] = new JniArgumentValue ((function == null) ? IntPtr.Zero : ((global::Java.Lang.Object) function).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("asBiFunction.(Lorg/apache/commons/lang3/Functions$FailableBiFunction;)Ljava/util/function/BiFunction;", __args);
				// The returned IBiFunction owns the transferred local reference. If Java returns
				// null, the caller gets null.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Functions.IBiFunction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The only cleanup is keeping the function wrapper alive until the call completes.
				global::System.GC.KeepAlive (function);
			}
		}

		// This type has been deprecated by the vendor of this Android platform.
		/// <summary>
		/// <para>Converts the given <c> FailableBiPredicate </c> into a standard <c> BiPredicate </c> . </para>
		/// <para><para>BiPredicate </para></para>
		/// <simplesectsep />
		/// <para>Java documentation: <c> org.apache.commons.lang3.Functions.asBiPredicate(org.apache.commons.lang3.Functions.FailableBiPredicate) </c></para>
		/// </summary>
		/// <java-name>
		/// asBiPredicate
		/// </java-name>
		[global::Android.Runtime.Register ("asBiPredicate", "(Lorg/apache/commons/lang3/Functions$FailableBiPredicate;)Ljava/util/function/BiPredicate;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"O1", "O2"})]
		public static unsafe global::Java.Util.Functions.IBiPredicate AsBiPredicate (global::Org.Apache.Commons.Lang3.Functions.IFailableBiPredicate predicate)
		{
			// The predicate goes to Java by its existing handle, so nothing is allocated and
			// nothing needs deleting.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null predicates become Java null. A predicate that isn't a Java.Lang.Object
				// fails the cast before Java is reached.
				__args [0] = new JniArgumentValue ((predicate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) predicate).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("asBiPredicate.(Lorg/apache/commons/lang3/Functions$FailableBiPredicate;)Ljava/util/function/BiPredicate;", __args);
				// The Java BiPredicate result is wrapped as IBiPredicate, taking over the local
				// reference that InvokeObjectMethod returned.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Functions.IBiPredicate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the predicate wrapper reachable for the length of the Java call.
				global::System.GC.KeepAlive (predicate);
			}
		}

		// This type has been deprecated by the vendor of this Android platform.
		/// <summary>
		/// <para>Converts the given <c> FailableCallable </c> into a standard <c> Callable </c> . </para>
		/// <para><para>Callable </para></para>
		/// <simplesectsep />
		/// <para>Java documentation: <c> org.apache.commons.lang3.Functions.asCallable(org.apache.commons.lang3.Functions.FailableCallable) </c></para>
		/// </summary>
		/// <java-name>
		/// asCallable
		/// </java-name>
		[global::Android.Runtime.Register ("asCallable", "(Lorg/apache/commons/lang3/Functions$FailableCallable;)Ljava/util/concurrent/Callable;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"O"})]
		public static unsafe global::Java.Util.Concurrent.ICallable AsCallable (global::Org.Apache.Commons.Lang3.Functions.IFailableCallable callable)
		{
			// One-argument marshalling: the callable's handle in, one object reference out.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The callable's handle is borrowed from its wrapper, so it is not deleted
				// afterwards. Null is passed as a zero handle.
				__args [0] = new JniArgumentValue ((callable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callable).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("asCallable.(Lorg/apache/commons/lang3/Functions$FailableCallable;)Ljava/util/concurrent/Callable;", __args);
				// The result is wrapped as the platform's ICallable. Calling that object later
				// goes through its own JNI binding, not through this method.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.ICallable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The callable stays reachable until Java returns.
				global::System.GC.KeepAlive (callable);
			}
		}

		// This type has been deprecated by the vendor of this Android platform.
		/// <summary>
		/// <para>Converts the given <c> FailableConsumer </c> into a standard <c> Consumer </c> . </para>
		/// <para><para>Consumer </para></para>
		/// <simplesectsep />
		/// <para>Java documentation: <c> org.apache.commons.lang3.Functions.asConsumer(org.apache.commons.lang3.Functions.FailableConsumer) </c></para>
		/// </summary>
		/// <java-name>
		/// asConsumer
		/// </java-name>
		[global::Android.Runtime.Register ("asConsumer", "(Lorg/apache/commons/lang3/Functions$FailableConsumer;)Ljava/util/function/Consumer;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"I"})]
		public static unsafe global::Java.Util.Functions.IConsumer AsConsumer (global::Org.Apache.Commons.Lang3.Functions.IFailableConsumer consumer)
		{
			// Same pattern for the single-argument consumer: no local reference is created, and
			// the result wrapper owns the returned reference.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null consumer is sent as Java null. A non-null one must derive from
				// Java.Lang.Object.
				__args [0] = new JniArgumentValue ((consumer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) consumer).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("asConsumer.(Lorg/apache/commons/lang3/Functions$FailableConsumer;)Ljava/util/function/Consumer;", __args);
				// The returned IConsumer adopts the local reference. A null result gives null.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Functions.IConsumer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The only cleanup is keeping the consumer alive across the call.
				global::System.GC.KeepAlive (consumer);
			}
		}

		// This type has been deprecated by the vendor of this Android platform.
		/// <summary>
		/// <para>Converts the given <c> FailableFunction </c> into a standard <c> Function </c> . </para>
		/// <para><para>Function </para></para>
		/// <simplesectsep />
		/// <para>Java documentation: <c> org.apache.commons.lang3.Functions.asFunction(org.apache.commons.lang3.Functions.FailableFunction) </c></para>
		/// </summary>
		/// <java-name>
		/// asFunction
		/// </java-name>
		[global::Android.Runtime.Register ("asFunction", "(Lorg/apache/commons/lang3/Functions$FailableFunction;)Ljava/util/function/Function;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"I", "O"})]
		public static unsafe global::Java.Util.Functions.IFunction AsFunction (global::Org.Apache.Commons.Lang3.Functions.IFailableFunction function)
		{
			// Converts a single-input function. The signature key uses java/util/function/Function
			// as the return type.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The function handle is borrowed, so there is nothing to release for it.
				__args [0] = new JniArgumentValue ((function == null) ? IntPtr.Zero : ((global::Java.Lang.Object) function).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("asFunction.(Lorg/apache/commons/lang3/Functions$FailableFunction;)Ljava/util/function/Function;", __args);
				// Wraps the Java Function result as IFunction, transferring ownership of the local
				// reference to the wrapper.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Functions.IFunction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the function wrapper reachable until after the Java call.
				global::System.GC.KeepAlive (function);
			}
		}

		// This type has been deprecated by the vendor of this Android platform.
		/// <summary>
		/// <para>Converts the given <c> FailablePredicate </c> into a standard <c> Predicate </c> . </para>
		/// <para><para>Predicate </para></para>
		/// <simplesectsep />
		/// <para>Java documentation: <c> org.apache.commons.lang3.Functions.asPredicate(org.apache.commons.lang3.Functions.FailablePredicate) </c></para>
		/// </summary>
		/// <java-name>
		/// asPredicate
		/// </java-name>
		[global::Android.Runtime.Register ("asPredicate", "(Lorg/apache/commons/lang3/Functions$FailablePredicate;)Ljava/util/function/Predicate;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"I"})]
		public static unsafe global::Java.Util.Functions.IPredicate AsPredicate (global::Org.Apache.Commons.Lang3.Functions.IFailablePredicate predicate)
		{
			// Single-input predicate conversion, marshalled the same way as AsBiPredicate but with
			// the one-argument interface type.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null goes through as Java null. The cast requires a Java.Lang.Object
				// implementation.
				__args [0] = new JniArgumentValue ((predicate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) predicate).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("asPredicate.(Lorg/apache/commons/lang3/Functions$FailablePredicate;)Ljava/util/function/Predicate;", __args);
				// The IPredicate wrapper takes over the returned reference.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Functions.IPredicate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the predicate reachable for the length of the call.
				global::System.GC.KeepAlive (predicate);
			}
		}

		// This type has been deprecated by the vendor of this Android platform.
		/// <summary>
		/// <para>Converts the given <c> FailableRunnable </c> into a standard <c> Runnable </c> . </para>
		/// <para><para>Runnable </para></para>
		/// <simplesectsep />
		/// <para>Java documentation: <c> org.apache.commons.lang3.Functions.asRunnable(org.apache.commons.lang3.Functions.FailableRunnable) </c></para>
		/// </summary>
		/// <java-name>
		/// asRunnable
		/// </java-name>
		[global::Android.Runtime.Register ("asRunnable", "(Lorg/apache/commons/lang3/Functions$FailableRunnable;)Ljava/lang/Runnable;", "")]
		public static unsafe global::Java.Lang.IRunnable AsRunnable (global::Org.Apache.Commons.Lang3.Functions.IFailableRunnable runnable)
		{
			// The return type is java/lang/Runnable, the one conversion here whose target is not
			// in java.util.function or java.util.concurrent.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The runnable's existing handle is passed without a new local reference. Null
				// becomes Java null.
				__args [0] = new JniArgumentValue ((runnable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) runnable).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("asRunnable.(Lorg/apache/commons/lang3/Functions$FailableRunnable;)Ljava/lang/Runnable;", __args);
				// The result is wrapped as IRunnable and owns the transferred local reference.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The runnable stays reachable until the call has returned.
				global::System.GC.KeepAlive (runnable);
			}
		}

		// This type has been deprecated by the vendor of this Android platform.
		/// <summary>
		/// <para>Converts the given <c> FailableSupplier </c> into a standard <c> Supplier </c> . </para>
		/// <para><para>Supplier </para></para>
		/// <simplesectsep />
		/// <para>Java documentation: <c> org.apache.commons.lang3.Functions.asSupplier(org.apache.commons.lang3.Functions.FailableSupplier) </c></para>
		/// </summary>
		/// <java-name>
		/// asSupplier
		/// </java-name>
		[global::Android.Runtime.Register ("asSupplier", "(Lorg/apache/commons/lang3/Functions$FailableSupplier;)Ljava/util/function/Supplier;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"O"})]
		public static unsafe global::Java.Util.Functions.ISupplier AsSupplier (global::Org.Apache.Commons.Lang3.Functions.IFailableSupplier supplier)
		{
			// Supplier conversion follows the same pattern: one borrowed handle in, one wrapped
			// object out.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null supplier is passed as a zero handle. A non-null supplier is cast to
				// Java.Lang.Object to read its handle.
				__args [0] = new JniArgumentValue ((supplier == null) ? IntPtr.Zero : ((global::Java.Lang.Object) supplier).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("asSupplier.(Lorg/apache/commons/lang3/Functions$FailableSupplier;)Ljava/util/function/Supplier;", __args);
				// The ISupplier wrapper owns the local reference that the Java call returned.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Functions.ISupplier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the supplier wrapper reachable during the Java call.
				global::System.GC.KeepAlive (supplier);
			}
		}

		// This type has been deprecated by the vendor of this Android platform.
		/// <summary>
		/// <para>Calls the given <c> FailableCallable </c> . </para>
		/// <para><para>org.apache.commons.lang3.Functions.FailableCallable </para></para>
		/// <para><para>Throwable </para></para>
		/// <simplesectsep />
		/// <para>Java documentation: <c> org.apache.commons.lang3.Functions.call(org.apache.commons.lang3.Functions.FailableCallable) </c></para>
		/// </summary>
		/// <java-name>
		/// call
		/// </java-name>
		[global::Android.Runtime.Register ("call", "(Lorg/apache/commons/lang3/Functions$FailableCallable;)Ljava/lang/Object;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"O", "T extends java.lang.Throwable"})]
		public static unsafe global::Java.Lang.Object Call (global::Org.Apache.Commons.Lang3.Functions.IFailableCallable callable)
		{
			// Runs the callable on the Java side and returns whatever it produced as a
			// Java.Lang.Object.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The callable's handle is borrowed and is not freed here. A null callable reaches
				// Java as null.
				__args [0] = new JniArgumentValue ((callable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callable).Handle);
				// If the Java method throws, the JNI layer raises a managed exception from this
				// call. The return statement below is then skipped, but the finally block still
				// runs.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("call.(Lorg/apache/commons/lang3/Functions$FailableCallable;)Ljava/lang/Object;", __args);
				// The result wrapper owns the local reference. A Java null result returns null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The callable must stay reachable while Java holds and calls it through its
				// handle.
				global::System.GC.KeepAlive (callable);
			}
		}

		// This type has been deprecated by the vendor of this Android platform.
		/// <summary>
		/// <para>Invokes a supplier, and returns the result. </para>
		/// <para><para>Throwable </para></para>
		/// <simplesectsep />
		/// <para>Java documentation: <c> org.apache.commons.lang3.Functions.get(org.apache.commons.lang3.Functions.FailableSupplier) </c></para>
		/// </summary>
		/// <java-name>
		/// get
		/// </java-name>
		[global::Android.Runtime.Register ("get", "(Lorg/apache/commons/lang3/Functions$FailableSupplier;)Ljava/lang/Object;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"O", "T extends java.lang.Throwable"})]
		public static unsafe global::Java.Lang.Object Get (global::Org.Apache.Commons.Lang3.Functions.IFailableSupplier supplier)
		{
			// Like Call but for a supplier: Java invokes it and the value it returns is wrapped
			// for C#.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the supplier's existing handle, or zero for a null supplier.
				__args [0] = new JniArgumentValue ((supplier == null) ? IntPtr.Zero : ((global::Java.Lang.Object) supplier).Handle);
				// A Java exception thrown during the call comes out of this call as a managed
				// exception, so the wrapping line runs only after a normal return.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("get.(Lorg/apache/commons/lang3/Functions$FailableSupplier;)Ljava/lang/Object;", __args);
				// Ownership of the returned local reference moves to the wrapper.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the supplier wrapper alive until the Java call finishes.
				global::System.GC.KeepAlive (supplier);
			}
		}

		// This type has been deprecated by the vendor of this Android platform.
		/// <java-name>
		/// rethrow
		/// </java-name>
		[global::Android.Runtime.Register ("rethrow", "(Ljava/lang/Throwable;)Ljava/lang/RuntimeException;", "")]
		public static unsafe global::Java.Lang.RuntimeException Rethrow (global::Java.Lang.Throwable throwable)
		{
			// No local references are created. The throwable is already a Java.Lang.Throwable, so
			// reading its handle needs no interface cast.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null throwable is sent as Java null. The cast is to the parameter's own type,
				// so it cannot fail for a non-null value.
				__args [0] = new JniArgumentValue ((throwable == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) throwable).Handle);
				// The signature declares a java/lang/RuntimeException return. If Java throws
				// instead of returning, the exception surfaces from this call and nothing is
				// wrapped.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("rethrow.(Ljava/lang/Throwable;)Ljava/lang/RuntimeException;", __args);
				// A returned exception object is wrapped, not thrown: the caller gets a
				// RuntimeException value and decides whether to throw it.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.RuntimeException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the throwable's wrapper reachable while Java reads its handle.
				global::System.GC.KeepAlive (throwable);
			}
		}

		// This type has been deprecated by the vendor of this Android platform.
		/// <summary>
		/// <para>Runs the given <c> FailableRunnable </c> .</para>
		/// <para><para>Throwable </para></para>
		/// <simplesectsep />
		/// <para>Java documentation: <c> org.apache.commons.lang3.Functions.run(org.apache.commons.lang3.Functions.FailableRunnable) </c></para>
		/// </summary>
		/// <java-name>
		/// run
		/// </java-name>
		[global::Android.Runtime.Register ("run", "(Lorg/apache/commons/lang3/Functions$FailableRunnable;)V", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T extends java.lang.Throwable"})]
		public static unsafe void Run (global::Org.Apache.Commons.Lang3.Functions.IFailableRunnable runnable)
		{
			// Runs a FailableRunnable through the Java method. There is no result, so there is
			// nothing to wrap or own afterwards.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The runnable's handle is borrowed. A null runnable reaches Java as null.
				__args [0] = new JniArgumentValue ((runnable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) runnable).Handle);
				// InvokeVoidMethod returns nothing. A Java exception raised by the call comes back
				// as a managed exception, and the finally block still runs.
				_members.StaticMethods.InvokeVoidMethod ("run.(Lorg/apache/commons/lang3/Functions$FailableRunnable;)V", __args);
			} finally {
				// Keeps the runnable wrapper alive during the call.
				global::System.GC.KeepAlive (runnable);
			}
		}

		// This type has been deprecated by the vendor of this Android platform.
		/// <summary>
		/// <para>Converts the given collection into a <c> FailableStream </c> .</para>
		/// <para><para>Collection </para></para>
		/// <para><para>org.apache.commons.lang3.Streams.FailableStream </para></para>
		/// <simplesectsep />
		/// <para>Java documentation: <c> org.apache.commons.lang3.Functions.stream(java.util.Collection) </c></para>
		/// </summary>
		/// <java-name>
		/// stream
		/// </java-name>
		[global::Android.Runtime.Register ("stream", "(Ljava/util/Collection;)Lorg/apache/commons/lang3/Streams$FailableStream;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"O"})]
		public static unsafe global::Org.Apache.Commons.Lang3.Streams.FailableStream Stream (global::System.Collections.ICollection collection)
		{
			// JavaCollection.ToLocalJniHandle turns the managed collection into a local reference
			// to a Java collection. That reference is owned by this method and deleted in the
			// finally block.
			IntPtr native_collection = global::Android.Runtime.JavaCollection.ToLocalJniHandle (collection);
			try {
				// One slot holding the collection handle, matching the single java/util/Collection
				// parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_collection);
				// The result type in the signature is the nested Streams$FailableStream class, so
				// the returned reference is bound to that binding type below.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("stream.(Ljava/util/Collection;)Lorg/apache/commons/lang3/Streams$FailableStream;", __args);
				// The FailableStream wrapper takes over the returned local reference. Deleting the
				// collection handle afterwards does not affect it, because the two references are
				// separate.
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Streams.FailableStream> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the collection reference created at the start of the method, on both
				// the normal and the exception path.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_collection);
				// Keeps the managed collection reachable until the Java call has returned.
				global::System.GC.KeepAlive (collection);
			}
		}

		// This type has been deprecated by the vendor of this Android platform.
		/// <summary>
		/// <para><c> FailableBiPredicate </c> s may throw a <c> Throwable </c> </para>
		/// <para>Java documentation: <c> org.apache.commons.lang3.Functions.test(org.apache.commons.lang3.Functions.FailableBiPredicate, O1, O2) </c></para>
		/// </summary>
		/// <java-name>
		/// test
		/// </java-name>
		[global::Android.Runtime.Register ("test", "(Lorg/apache/commons/lang3/Functions$FailableBiPredicate;Ljava/lang/Object;Ljava/lang/Object;)Z", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"O1", "O2", "T extends java.lang.Throwable"})]
		public static unsafe bool Test (global::Org.Apache.Commons.Lang3.Functions.IFailableBiPredicate predicate, global::Java.Lang.Object object1, global::Java.Lang.Object object2)
		{
			// Two local references are created here, one for each object. Both are released in the
			// finally block.
			IntPtr native_object1 = global::Android.Runtime.JNIEnv.ToLocalJniHandle (object1);
			IntPtr native_object2 = global::Android.Runtime.JNIEnv.ToLocalJniHandle (object2);
			try {
				// Slot order follows the signature: predicate, object1, object2.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null predicate reaches Java as null. A non-Java.Lang.Object predicate fails
				// the cast.
				__args [0] = new JniArgumentValue ((predicate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) predicate).Handle);
				__args [1] = new JniArgumentValue (native_object1);
				__args [2] = new JniArgumentValue (native_object2);
				// InvokeBooleanMethod returns a C# bool directly, so unlike the object-returning
				// calls there is no wrapper to create and nothing for the caller to own.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("test.(Lorg/apache/commons/lang3/Functions$FailableBiPredicate;Ljava/lang/Object;Ljava/lang/Object;)Z", __args);
				// Returning from inside the try block still runs the finally cleanup before
				// control leaves the method.
				return __rm;
			} finally {
				// Frees both object references created at the start, whatever the predicate
				// returned.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_object1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_object2);
				// Keeps the predicate and both objects reachable until the Java test has finished.
				global::System.GC.KeepAlive (predicate);
				global::System.GC.KeepAlive (object1);
				global::System.GC.KeepAlive (object2);
			}
		}

		// This type has been deprecated by the vendor of this Android platform.
		/// <summary>
		/// <para><c> FailablePredicate </c> s may throw a <c> Throwable </c> </para>
		/// <para><para>Throwable </para></para>
		/// <simplesectsep />
		/// <para>Java documentation: <c> org.apache.commons.lang3.Functions.test(org.apache.commons.lang3.Functions.FailablePredicate, O) </c></para>
		/// </summary>
		/// <java-name>
		/// test
		/// </java-name>
		[global::Android.Runtime.Register ("test", "(Lorg/apache/commons/lang3/Functions$FailablePredicate;Ljava/lang/Object;)Z", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"O", "T extends java.lang.Throwable"})]
		public static unsafe bool Test (global::Org.Apache.Commons.Lang3.Functions.IFailablePredicate predicate, global::Java.Lang.Object @object)
		{
			// The one local reference created here, for the object, is released in the finally
			// block.
			IntPtr native_object = global::Android.Runtime.JNIEnv.ToLocalJniHandle (@object);
			try {
				// Two slots: the predicate handle, then the object handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The predicate handle is borrowed from its wrapper. Null is passed as Java null.
				__args [0] = new JniArgumentValue ((predicate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) predicate).Handle);
				__args [1] = new JniArgumentValue (native_object);
				// The signature part of the key tells this one-argument test apart from the
				// two-argument FailableBiPredicate overload.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("test.(Lorg/apache/commons/lang3/Functions$FailablePredicate;Ljava/lang/Object;)Z", __args);
				// The bool comes straight from JNI, with no reference handling.
				return __rm;
			} finally {
				// Deletes the object's local reference after the result has been read.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_object);
				global::System.GC.KeepAlive (predicate);
				global::System.GC.KeepAlive (@object);
			}
		}

		// This type has been deprecated by the vendor of this Android platform.
		/// <summary>
		/// <para>Executes the given <c> action </c> . If the action fails, the optional <c> errorHandler </c> may be used to handle the error. The <c> resources </c> are executed in the given order.</para>
		/// </summary>
		/// <java-name>
		/// tryWithResources
		/// </java-name>
		[global::Android.Runtime.Register ("tryWithResources", "(Lorg/apache/commons/lang3/Functions$FailableRunnable;Lorg/apache/commons/lang3/Functions$FailableConsumer;[Lorg/apache/commons/lang3/Functions$FailableRunnable;)V", "")]
		public static unsafe void TryWithResources (global::Org.Apache.Commons.Lang3.Functions.IFailableRunnable action, global::Org.Apache.Commons.Lang3.Functions.IFailableConsumer errorHandler, params global::Org.Apache.Commons.Lang3.Functions.IFailableRunnable[] resources)
		{
			// NewArray builds a Java array holding the handle of each runnable in resources.
			// Calling TryWithResources(action, handler, r1, r2) packs two runnables into a
			// two-element C# array, so Java receives an array of length 2 in the same order.
			IntPtr native_resources = global::Android.Runtime.JNIEnv.NewArray (resources);
			try {
				// Three slots in signature order: action, error handler, resources array.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The action is passed by its wrapper's handle and is not freed here. A null
				// action is sent as Java null.
				__args [0] = new JniArgumentValue ((action == null) ? IntPtr.Zero : ((global::Java.Lang.Object) action).Handle);
				// The error handler may be null, in which case Java receives null for it. A
				// non-null handler must be a Java.Lang.Object for the cast.
				__args [1] = new JniArgumentValue ((errorHandler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorHandler).Handle);
				// The array reference comes from NewArray above and is owned by this method.
				__args [2] = new JniArgumentValue (native_resources);
				// This call returns nothing. A Java exception escaping it surfaces as a managed
				// exception after the finally block has run.
				_members.StaticMethods.InvokeVoidMethod ("tryWithResources.(Lorg/apache/commons/lang3/Functions$FailableRunnable;Lorg/apache/commons/lang3/Functions$FailableConsumer;[Lorg/apache/commons/lang3/Functions$FailableRunnable;)V", __args);
			} finally {
				// A null resources array produces no Java array, so there is nothing to copy back
				// or delete.
				if (resources != null) {
					// Copies the Java array's elements back into the managed array, so any slot
					// the Java side replaced is seen by the caller. The copy must happen before
					// the array reference is deleted.
					global::Android.Runtime.JNIEnv.CopyArray (native_resources, resources);
					// Deletes the array's local reference only after the copy, because the copy
					// reads through that reference.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_resources);
				}

				// Keeps all three arguments reachable until the Java call and the copy back have
				// finished.
				global::System.GC.KeepAlive (action);
				global::System.GC.KeepAlive (errorHandler);
				global::System.GC.KeepAlive (resources);
			}
		}

		// This type has been deprecated by the vendor of this Android platform.
		/// <summary>
		/// <para>Executes the given <c> action </c> . The <c> resources </c> are executed in the given order.</para>
		/// </summary>
		/// <java-name>
		/// tryWithResources
		/// </java-name>
		[global::Android.Runtime.Register ("tryWithResources", "(Lorg/apache/commons/lang3/Functions$FailableRunnable;[Lorg/apache/commons/lang3/Functions$FailableRunnable;)V", "")]
		public static unsafe void TryWithResources (global::Org.Apache.Commons.Lang3.Functions.IFailableRunnable action, params global::Org.Apache.Commons.Lang3.Functions.IFailableRunnable[] resources)
		{
			// The overload without an error handler. It marshals resources into a Java array in
			// the same way.
			IntPtr native_resources = global::Android.Runtime.JNIEnv.NewArray (resources);
			try {
				// Two slots: action, then resources array.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The action handle is borrowed. Null is passed as Java null.
				__args [0] = new JniArgumentValue ((action == null) ? IntPtr.Zero : ((global::Java.Lang.Object) action).Handle);
				__args [1] = new JniArgumentValue (native_resources);
				// The signature part of the key has no FailableConsumer parameter, which is what
				// tells this overload apart from the three-argument one.
				_members.StaticMethods.InvokeVoidMethod ("tryWithResources.(Lorg/apache/commons/lang3/Functions$FailableRunnable;[Lorg/apache/commons/lang3/Functions$FailableRunnable;)V", __args);
			} finally {
				// As in the other overload, the copy back and the deletion happen only when a
				// managed array was supplied.
				if (resources != null) {
					// Brings the Java array's elements back into resources before the reference is
					// freed.
					global::Android.Runtime.JNIEnv.CopyArray (native_resources, resources);
					// Frees the array reference after its contents have been read back.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_resources);
				}

				// Keeps the action and the resources array reachable until cleanup is complete.
				global::System.GC.KeepAlive (action);
				global::System.GC.KeepAlive (resources);
			}
		}

		/// <summary>
		/// Binds the Java class name to this managed type. Every static call in this class looks up
		/// its method ID through this object using the "name.signature" keys. Being static
		/// readonly, it is initialized before any of those calls use it and is shared by all
		/// instances.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/apache/commons/lang3/Functions", typeof (global::Org.Apache.Commons.Lang3.Functions));
		/// <java-name>
		/// org/apache/commons/lang3/Functions$FailableBiConsumer
		/// </java-name>
		[global::Android.Runtime.Register ("org/apache/commons/lang3/Functions$FailableBiConsumer", DoNotGenerateAcw=true)]
		internal class IFailableBiConsumerInvoker : global::Java.Lang.Object, global::Org.Apache.Commons.Lang3.Functions.IFailableBiConsumer {

			/// <summary>
			/// Holds a global reference to the wrapped object's concrete Java class. Method IDs for
			/// this instance are looked up against it. It is created in the constructor and
			/// released in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The interface's class handle from this invoker's own _members. It is used only by
			/// Validate, to check that a handle implements FailableBiConsumer.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

					/// <summary>
					/// Turns a raw handle into the interface. GetObject returns an existing managed
					/// peer if one is registered for the Java object, and otherwise creates a
					/// wrapper. transfer decides whether the result takes over the handle.
					/// </summary>
					public static new global::Org.Apache.Commons.Lang3.Functions.IFailableBiConsumer GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Functions.IFailableBiConsumer> (handle, transfer);
			}

			/// <summary>
			/// Static because it runs inside the base-constructor argument list, before the
			/// instance exists. It returns the handle unchanged when the check passes.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// IsInstanceOf checks the object against the interface class. A handle to an
				// object that does not implement FailableBiConsumer throws InvalidCastException,
				// with a message naming the object's actual class, before the base class stores
				// the handle.
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "org.apache.commons.lang3.Functions.FailableBiConsumer"));
				return handle;
			}

			/// <summary>
			/// Releases the class reference this wrapper created, then lets the base class release
			/// the object's own handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				// The zero check and the reset below mean a second Dispose skips DeleteGlobalRef
				// instead of deleting a reference that is already gone.
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs in the base-constructor arguments, so an unsuitable handle is rejected
			/// before the base class adopts it.
			/// </summary>
			public IFailableBiConsumerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns the runtime class of the wrapped object as a local
				// reference. That class may be more specific than the interface.
				IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
				// A global reference survives beyond the current JNI frame, so class_ref stays
				// usable for method lookups for the life of this wrapper.
				this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
				// The local reference is no longer needed once the global one exists, so it is
				// released right away.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Caches the native-callable delegate for accept. Keeping it in a static field keeps
			/// it reachable for as long as Java may call through it.
			/// </summary>
			static Delegate cb_accept_Ljava_lang_Object_Ljava_lang_Object_;
#pragma warning disable 0169
			/// <summary>
			/// The Register attribute on IFailableBiConsumer.Accept names this method. The runtime
			/// calls it to obtain the callback when a managed implementation of the interface is
			/// registered with Java.
			/// </summary>
			static Delegate GetAccept_Ljava_lang_Object_Ljava_lang_Object_Handler ()
			{
				// The delegate is created once, on the first request.
				// JNINativeWrapper.CreateDelegate wraps n_Accept so that a managed exception
				// thrown inside it is handed back to Java instead of crossing the native boundary
				// unhandled.
				if (cb_accept_Ljava_lang_Object_Ljava_lang_Object_ == null)
					cb_accept_Ljava_lang_Object_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Accept_Ljava_lang_Object_Ljava_lang_Object_);
				return cb_accept_Ljava_lang_Object_Ljava_lang_Object_;
			}

			/// <summary>
			/// Entry point from Java. It receives the JNI environment pointer, the handle of the
			/// object being called, and one handle for each argument.
			/// </summary>
			static void n_Accept_Ljava_lang_Object_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				// Finds the managed object behind native__this. DoNotTransfer is used because the
				// reference belongs to the JNI call frame, so the wrapper must not delete it.
				global::Org.Apache.Commons.Lang3.Functions.IFailableBiConsumer __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Functions.IFailableBiConsumer> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Each argument is wrapped without taking ownership, for the same reason. A Java
				// null argument becomes null here: the `!` only silences nullable warnings and
				// does not check anything.
				global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.Object p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// For a managed class implementing the interface, this runs its C# Accept
				// directly, with arguments already converted to Java.Lang.Object.
				__this.Accept (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for accept. It starts as zero and is filled on the first call. Each
			/// instance keeps its own, because it is resolved against that instance's class_ref.
			/// </summary>
			IntPtr id_accept_Ljava_lang_Object_Ljava_lang_Object_;
			public unsafe void Accept (global::Java.Lang.Object p0, global::Java.Lang.Object p1)
			{
				// The lookup happens only while the field is still zero. Later calls reuse the
				// cached ID without going back to JNI.
				if (id_accept_Ljava_lang_Object_Ljava_lang_Object_ == IntPtr.Zero)
					id_accept_Ljava_lang_Object_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "accept", "(Ljava/lang/Object;Ljava/lang/Object;)V");
				// Each argument gets a local reference owned by this method. Both are deleted
				// after the call.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.ToLocalJniHandle (p0);
				IntPtr native_p1 = global::Android.Runtime.JNIEnv.ToLocalJniHandle (p1);
				// JValue slots for the two arguments, in the order of the accept signature.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				// Calls accept on the wrapped Java object through its handle and the cached method
				// ID.
				global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_accept_Ljava_lang_Object_Ljava_lang_Object_, __args);
				// Frees the argument references once Java has returned.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}

			/// <summary>
			/// Bound to the interface's Java name, not a concrete class. java_class_ref and
			/// ThresholdType come from here, while ThresholdClass uses the per-instance class_ref.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/apache/commons/lang3/Functions$FailableBiConsumer", typeof (global::Org.Apache.Commons.Lang3.Functions.IFailableBiConsumerInvoker));

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Dynamically invoked by generated code.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Returns this invoker's own member table, so runtime lookups for it use the
				// interface's class instead of Functions'.
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Dynamically invoked by generated code.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				// Returns the concrete class held in class_ref, not the interface class. It is
				// zero after Dispose has run.
				get { return class_ref; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Dynamically invoked by generated code.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				// Reports IFailableBiConsumerInvoker, the type registered with _members.
				get { return _members.ManagedPeerType; }
			}

		}

		/// <java-name>
		/// org/apache/commons/lang3/Functions$FailableBiFunction
		/// </java-name>
		[global::Android.Runtime.Register ("org/apache/commons/lang3/Functions$FailableBiFunction", DoNotGenerateAcw=true)]
		internal class IFailableBiFunctionInvoker : global::Java.Lang.Object, global::Org.Apache.Commons.Lang3.Functions.IFailableBiFunction {

			/// <summary>
			/// A global reference to the concrete class of the wrapped FailableBiFunction. Every
			/// method lookup on this wrapper uses it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The interface class handle, used only by Validate.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

					/// <summary>
					/// Returns an existing peer for the handle, or a new wrapper typed as
					/// IFailableBiFunction. The transfer argument sets whether the result owns the
					/// handle.
					/// </summary>
					public static new global::Org.Apache.Commons.Lang3.Functions.IFailableBiFunction GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Functions.IFailableBiFunction> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor, so it must be static and return the handle it
			/// checks.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// Rejects objects that don't implement FailableBiFunction with
				// InvalidCastException, before any state is set up.
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "org.apache.commons.lang3.Functions.FailableBiFunction"));
				return handle;
			}

			/// <summary>
			/// Deletes the class reference and zeroes it, so a repeated Dispose does not delete it
			/// twice, then disposes the base object.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// The handle is validated first, then stored by the base class according to transfer.
			/// </summary>
			public IFailableBiFunctionInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Reads the object's runtime class as a local reference.
				IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
				// Promotes that reference to a global one so it outlives the current frame.
				this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
				// The local class reference is freed as soon as the global copy exists.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Static cache for the apply callback delegate. It keeps the delegate reachable while
			/// Java holds it.
			/// </summary>
			static Delegate cb_apply_Ljava_lang_Object_Ljava_lang_Object_;
#pragma warning disable 0169
			/// <summary>
			/// Named in the Register attribute on IFailableBiFunction.Apply. It produces the
			/// callback through which Java calls a managed apply.
			/// </summary>
			static Delegate GetApply_Ljava_lang_Object_Ljava_lang_Object_Handler ()
			{
				// Created lazily on the first request, then returned from the cache on later
				// requests.
				if (cb_apply_Ljava_lang_Object_Ljava_lang_Object_ == null)
					cb_apply_Ljava_lang_Object_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Apply_Ljava_lang_Object_Ljava_lang_Object_);
				return cb_apply_Ljava_lang_Object_Ljava_lang_Object_;
			}

			/// <summary>
			/// Called from Java when apply runs on a managed implementation. The IntPtr it returns
			/// becomes the Java method's result.
			/// </summary>
			static IntPtr n_Apply_Ljava_lang_Object_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				// DoNotTransfer: the JNI frame owns native__this, so the peer lookup must not
				// delete it.
				global::Org.Apache.Commons.Lang3.Functions.IFailableBiFunction __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Functions.IFailableBiFunction> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Arguments are wrapped without ownership. Java nulls come through as null.
				global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.Object p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// ToLocalJniHandle makes a new local reference for the managed result, which JNI
				// hands back to Java as the return value. A null result yields a zero handle,
				// which Java sees as null.
				IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Apply (p0, p1));
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache of the apply method ID, resolved against class_ref.
			/// </summary>
			IntPtr id_apply_Ljava_lang_Object_Ljava_lang_Object_;
			public unsafe global::Java.Lang.Object Apply (global::Java.Lang.Object p0, global::Java.Lang.Object p1)
			{
				// The lookup runs once per instance. After that the stored ID is reused.
				if (id_apply_Ljava_lang_Object_Ljava_lang_Object_ == IntPtr.Zero)
					id_apply_Ljava_lang_Object_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "apply", "(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;");
				// The two arguments become local references owned here. They are deleted after the
				// call.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.ToLocalJniHandle (p0);
				IntPtr native_p1 = global::Android.Runtime.JNIEnv.ToLocalJniHandle (p1);
				// Argument slots in the order of the apply signature.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				// CallObjectMethod returns a local reference to Java's result, and GetObject with
				// TransferLocalRef gives it to the returned wrapper. Wrapping happens before the
				// argument handles are deleted.
				global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (global::Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_apply_Ljava_lang_Object_Ljava_lang_Object_, __args), JniHandleOwnership.TransferLocalRef);
				// Argument references are released only after the result has been wrapped.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				return __ret;
			}

			/// <summary>
			/// Member table for the FailableBiFunction interface, shared by all instances of this
			/// invoker.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/apache/commons/lang3/Functions$FailableBiFunction", typeof (global::Org.Apache.Commons.Lang3.Functions.IFailableBiFunctionInvoker));

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Dynamically invoked by generated code.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Gives the runtime this invoker's table, bound to the interface's Java name.
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Dynamically invoked by generated code.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				// The instance's concrete class, valid from construction until Dispose.
				get { return class_ref; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Dynamically invoked by generated code.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				// The managed invoker type registered in _members.
				get { return _members.ManagedPeerType; }
			}

		}

		/// <java-name>
		/// org/apache/commons/lang3/Functions$FailableBiPredicate
		/// </java-name>
		[global::Android.Runtime.Register ("org/apache/commons/lang3/Functions$FailableBiPredicate", DoNotGenerateAcw=true)]
		internal class IFailableBiPredicateInvoker : global::Java.Lang.Object, global::Org.Apache.Commons.Lang3.Functions.IFailableBiPredicate {

			/// <summary>
			/// A global reference to the wrapped object's concrete class, used for lookups of the
			/// test method.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Class handle of the FailableBiPredicate interface. Validate checks handles against
			/// it.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

					/// <summary>
					/// Returns an existing peer or a new wrapper for the handle, typed as
					/// IFailableBiPredicate.
					/// </summary>
					public static new global::Org.Apache.Commons.Lang3.Functions.IFailableBiPredicate GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Functions.IFailableBiPredicate> (handle, transfer);
			}

			/// <summary>
			/// Static check run while the base-constructor arguments are evaluated.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// Throws InvalidCastException for an object that does not implement
				// FailableBiPredicate, naming the object's class in the message.
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "org.apache.commons.lang3.Functions.FailableBiPredicate"));
				return handle;
			}

			/// <summary>
			/// The zero check and the reset make releasing the class reference happen once, however
			/// many times Dispose is called.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Order of work: validate the handle, let the base class adopt it, then fetch and pin
			/// the object's class.
			/// </summary>
			public IFailableBiPredicateInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Local reference to the object's runtime class.
				IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
				// The global reference keeps the class handle valid for the wrapper's lifetime.
				this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
				// Frees the temporary local class reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Holds the native callback for test so it stays reachable while registered with Java.
			/// </summary>
			static Delegate cb_test_Ljava_lang_Object_Ljava_lang_Object_;
#pragma warning disable 0169
			/// <summary>
			/// Named by the Register attribute on IFailableBiPredicate.Test. It supplies the
			/// callback for Java-side calls into a managed predicate.
			/// </summary>
			static Delegate GetTest_Ljava_lang_Object_Ljava_lang_Object_Handler ()
			{
				// Built on first use and reused afterwards.
				if (cb_test_Ljava_lang_Object_Ljava_lang_Object_ == null)
					cb_test_Ljava_lang_Object_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_Test_Ljava_lang_Object_Ljava_lang_Object_);
				return cb_test_Ljava_lang_Object_Ljava_lang_Object_;
			}

			/// <summary>
			/// Java's entry into a managed test. It returns the C# bool as the Java boolean result.
			/// </summary>
			static bool n_Test_Ljava_lang_Object_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				// Looks up the managed predicate without taking ownership of the frame's
				// reference.
				global::Org.Apache.Commons.Lang3.Functions.IFailableBiPredicate __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Functions.IFailableBiPredicate> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Both arguments are borrowed, not owned, because the JNI frame frees them.
				global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.Object p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Calls the managed implementation. Its bool passes back to Java with no reference
				// handling.
				bool __ret = __this.Test (p0, p1);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for test, zero until the first call.
			/// </summary>
			IntPtr id_test_Ljava_lang_Object_Ljava_lang_Object_;
			public unsafe bool Test (global::Java.Lang.Object p0, global::Java.Lang.Object p1)
			{
				// Resolved against class_ref once, then reused by this instance.
				if (id_test_Ljava_lang_Object_Ljava_lang_Object_ == IntPtr.Zero)
					id_test_Ljava_lang_Object_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "test", "(Ljava/lang/Object;Ljava/lang/Object;)Z");
				// Both arguments become local references owned by this method.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.ToLocalJniHandle (p0);
				IntPtr native_p1 = global::Android.Runtime.JNIEnv.ToLocalJniHandle (p1);
				// Two JValue slots, in signature order.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				// CallBooleanMethod returns the bool directly, so no wrapper or ownership transfer
				// is involved.
				bool __ret = global::Android.Runtime.JNIEnv.CallBooleanMethod (Handle, id_test_Ljava_lang_Object_Ljava_lang_Object_, __args);
				// Releases the argument references after the result has been read.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				return __ret;
			}

			/// <summary>
			/// Interface-level member table, shared by every IFailableBiPredicateInvoker.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/apache/commons/lang3/Functions$FailableBiPredicate", typeof (global::Org.Apache.Commons.Lang3.Functions.IFailableBiPredicateInvoker));

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Dynamically invoked by generated code.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// This invoker's member table, bound to the FailableBiPredicate interface name.
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Dynamically invoked by generated code.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				// Concrete class handle from class_ref. It is zero once disposed.
				get { return class_ref; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Dynamically invoked by generated code.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				// Reports the invoker type given to _members.
				get { return _members.ManagedPeerType; }
			}

		}

		/// <java-name>
		/// org/apache/commons/lang3/Functions$FailableCallable
		/// </java-name>
		[global::Android.Runtime.Register ("org/apache/commons/lang3/Functions$FailableCallable", DoNotGenerateAcw=true)]
		internal class IFailableCallableInvoker : global::Java.Lang.Object, global::Org.Apache.Commons.Lang3.Functions.IFailableCallable {

			/// <summary>
			/// A global reference to the callable's concrete class. The call method ID is looked up
			/// against it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Interface class handle that Validate checks against.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

					/// <summary>
					/// Returns the existing peer for the handle, or wraps it as IFailableCallable.
					/// </summary>
					public static new global::Org.Apache.Commons.Lang3.Functions.IFailableCallable GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Functions.IFailableCallable> (handle, transfer);
			}

			/// <summary>
			/// Static because it runs before the instance exists, inside the base-constructor call.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// An object that doesn't implement FailableCallable causes an
				// InvalidCastException, and the base class never stores its handle.
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "org.apache.commons.lang3.Functions.FailableCallable"));
				return handle;
			}

			/// <summary>
			/// Releases the class reference at most once, then the base object's handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validated, adopted by the base class, then the runtime class is pinned with a global
			/// reference.
			/// </summary>
			public IFailableCallableInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Gets the runtime class as a temporary local reference.
				IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
				// Keeps a lasting global reference for method lookups.
				this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
				// The temporary local reference is released immediately.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Static delegate cache for the call callback. It must stay reachable while Java can
			/// invoke it.
			/// </summary>
			static Delegate cb_call;
#pragma warning disable 0169
			/// <summary>
			/// Named by the Register attribute on IFailableCallable.Call. It gives Java the
			/// callback into a managed callable.
			/// </summary>
			static Delegate GetCallHandler ()
			{
				// Creates the wrapped delegate on first request only.
				if (cb_call == null)
					cb_call = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Call);
				return cb_call;
			}

			/// <summary>
			/// Java entry point for call. There are no arguments beyond the environment and the
			/// receiver.
			/// </summary>
			static IntPtr n_Call (IntPtr jnienv, IntPtr native__this)
			{
				// Finds the managed callable for the receiver handle without taking ownership.
				global::Org.Apache.Commons.Lang3.Functions.IFailableCallable __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Functions.IFailableCallable> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Runs the managed Call and returns a new local reference to its result for Java.
				// A null result becomes a zero handle.
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Call ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for call, cached per instance.
			/// </summary>
			IntPtr id_call;
			public unsafe global::Java.Lang.Object Call ()
			{
				// The first call looks up call on class_ref. Later calls reuse the stored ID.
				if (id_call == IntPtr.Zero)
					id_call = JNIEnv.GetMethodID (class_ref, "call", "()Ljava/lang/Object;");
				// No arguments, so no stackalloc is needed. The returned local reference is given
				// to the result wrapper through TransferLocalRef, and a Java null gives null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (global::Android.Runtime.JNIEnv.CallObjectMethod  (Handle, id_call), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Member table bound to the FailableCallable interface.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/apache/commons/lang3/Functions$FailableCallable", typeof (global::Org.Apache.Commons.Lang3.Functions.IFailableCallableInvoker));

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Dynamically invoked by generated code.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Exposes this invoker's table to the runtime.
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Dynamically invoked by generated code.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				// The concrete class of the wrapped callable, available until Dispose.
				get { return class_ref; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Dynamically invoked by generated code.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				// The managed invoker type held by _members.
				get { return _members.ManagedPeerType; }
			}

		}

		/// <java-name>
		/// org/apache/commons/lang3/Functions$FailableConsumer
		/// </java-name>
		[global::Android.Runtime.Register ("org/apache/commons/lang3/Functions$FailableConsumer", DoNotGenerateAcw=true)]
		internal class IFailableConsumerInvoker : global::Java.Lang.Object, global::Org.Apache.Commons.Lang3.Functions.IFailableConsumer {

			/// <summary>
			/// A global reference to the concrete class of the wrapped consumer, used for the
			/// accept lookup.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The FailableConsumer interface class handle, used by Validate.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

					/// <summary>
					/// Existing peer or new wrapper for the handle, typed as IFailableConsumer.
					/// </summary>
					public static new global::Org.Apache.Commons.Lang3.Functions.IFailableConsumer GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Functions.IFailableConsumer> (handle, transfer);
			}

			/// <summary>
			/// Checks the handle before the base class stores it.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// Throws InvalidCastException with the object's class name when the object doesn't
				// implement FailableConsumer.
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "org.apache.commons.lang3.Functions.FailableConsumer"));
				return handle;
			}

			/// <summary>
			/// Frees the class reference once and then disposes the base object.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validation runs first. The class reference is created only for an accepted handle.
			/// </summary>
			public IFailableConsumerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// A local reference to the object's runtime class.
				IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
				// Turned into a global reference that lasts until Dispose.
				this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
				// Frees the temporary reference straight away.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Keeps the accept callback delegate alive for as long as Java may call it.
			/// </summary>
			static Delegate cb_accept_Ljava_lang_Object_;
#pragma warning disable 0169
			/// <summary>
			/// The handler named by IFailableConsumer.Accept's Register attribute. The runtime uses
			/// it to connect Java's accept to a managed implementation.
			/// </summary>
			static Delegate GetAccept_Ljava_lang_Object_Handler ()
			{
				// The delegate is built the first time the handler is requested.
				if (cb_accept_Ljava_lang_Object_ == null)
					cb_accept_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Accept_Ljava_lang_Object_);
				return cb_accept_Ljava_lang_Object_;
			}

			/// <summary>
			/// Java entry point for a one-argument accept on a managed consumer.
			/// </summary>
			static void n_Accept_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// Managed peer lookup without taking ownership of the receiver reference.
				global::Org.Apache.Commons.Lang3.Functions.IFailableConsumer __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Functions.IFailableConsumer> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// The argument is wrapped without ownership. A Java null becomes null.
				global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Calls the C# implementation directly.
				__this.Accept (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cached method ID for accept.
			/// </summary>
			IntPtr id_accept_Ljava_lang_Object_;
			public unsafe void Accept (global::Java.Lang.Object p0)
			{
				// Resolved once against class_ref, then reused.
				if (id_accept_Ljava_lang_Object_ == IntPtr.Zero)
					id_accept_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "accept", "(Ljava/lang/Object;)V");
				// One local reference, owned here and deleted after the call.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.ToLocalJniHandle (p0);
				// A single slot for the single argument.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Calls accept on the wrapped Java object.
				global::Android.Runtime.JNIEnv.CallVoidMethod  (Handle, id_accept_Ljava_lang_Object_, __args);
				// Releases the argument reference after Java returns.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}

			/// <summary>
			/// Member table bound to the FailableConsumer interface.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/apache/commons/lang3/Functions$FailableConsumer", typeof (global::Org.Apache.Commons.Lang3.Functions.IFailableConsumerInvoker));

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Dynamically invoked by generated code.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Gives the runtime this invoker's interface-level table.
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Dynamically invoked by generated code.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				// Concrete class from class_ref, zero after Dispose.
				get { return class_ref; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Dynamically invoked by generated code.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				// The invoker type registered with _members.
				get { return _members.ManagedPeerType; }
			}

		}

		/// <java-name>
		/// org/apache/commons/lang3/Functions$FailableFunction
		/// </java-name>
		[global::Android.Runtime.Register ("org/apache/commons/lang3/Functions$FailableFunction", DoNotGenerateAcw=true)]
		internal class IFailableFunctionInvoker : global::Java.Lang.Object, global::Org.Apache.Commons.Lang3.Functions.IFailableFunction {

			/// <summary>
			/// A global reference to the wrapped function's concrete class. The apply lookup uses
			/// it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The FailableFunction interface class used by Validate.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

					/// <summary>
					/// Returns the peer for the handle, creating a wrapper typed as
					/// IFailableFunction when none exists.
					/// </summary>
					public static new global::Org.Apache.Commons.Lang3.Functions.IFailableFunction GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Functions.IFailableFunction> (handle, transfer);
			}

			/// <summary>
			/// Static validation inside the base-constructor arguments.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// Objects not implementing FailableFunction are rejected with InvalidCastException
				// before the handle is adopted.
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "org.apache.commons.lang3.Functions.FailableFunction"));
				return handle;
			}

			/// <summary>
			/// Deletes and zeroes the class reference, then lets the base class release the object
			/// handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validated handle first, then a global reference to the object's class.
			/// </summary>
			public IFailableFunctionInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Temporary local reference to the runtime class.
				IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
				// Kept as a global reference for the life of the wrapper.
				this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
				// Temporary reference freed.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Static cache keeping the apply callback reachable.
			/// </summary>
			static Delegate cb_apply_Ljava_lang_Object_;
#pragma warning disable 0169
			/// <summary>
			/// Handler named by IFailableFunction.Apply's Register attribute. It supplies the
			/// delegate Java calls for a managed apply.
			/// </summary>
			static Delegate GetApply_Ljava_lang_Object_Handler ()
			{
				// Created once, on first request.
				if (cb_apply_Ljava_lang_Object_ == null)
					cb_apply_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Apply_Ljava_lang_Object_);
				return cb_apply_Ljava_lang_Object_;
			}

			/// <summary>
			/// Java entry into a managed one-argument apply. The returned IntPtr becomes Java's
			/// result.
			/// </summary>
			static IntPtr n_Apply_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// Looks up the managed function without taking ownership of the receiver.
				global::Org.Apache.Commons.Lang3.Functions.IFailableFunction __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Functions.IFailableFunction> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Borrows the argument. A Java null arrives as null.
				global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Converts the managed result into a new local reference that JNI returns to Java.
				// A null result gives a zero handle.
				IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Apply (p0));
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for apply, set on first use.
			/// </summary>
			IntPtr id_apply_Ljava_lang_Object_;
			public unsafe global::Java.Lang.Object Apply (global::Java.Lang.Object p0)
			{
				// Looked up once on class_ref.
				if (id_apply_Ljava_lang_Object_ == IntPtr.Zero)
					id_apply_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "apply", "(Ljava/lang/Object;)Ljava/lang/Object;");
				// The argument's local reference is owned here.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.ToLocalJniHandle (p0);
				// One slot for the one argument.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The result's local reference moves into the returned wrapper before the argument
				// reference is freed.
				global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (global::Android.Runtime.JNIEnv.CallObjectMethod  (Handle, id_apply_Ljava_lang_Object_, __args), JniHandleOwnership.TransferLocalRef);
				// Frees the argument reference. The result keeps its own reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

			/// <summary>
			/// Member table bound to FailableFunction.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/apache/commons/lang3/Functions$FailableFunction", typeof (global::Org.Apache.Commons.Lang3.Functions.IFailableFunctionInvoker));

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Dynamically invoked by generated code.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Returns the interface-bound table for this invoker.
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Dynamically invoked by generated code.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				// The wrapped object's concrete class, cleared on Dispose.
				get { return class_ref; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Dynamically invoked by generated code.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				// The managed invoker type from _members.
				get { return _members.ManagedPeerType; }
			}

		}

		/// <java-name>
		/// org/apache/commons/lang3/Functions$FailablePredicate
		/// </java-name>
		[global::Android.Runtime.Register ("org/apache/commons/lang3/Functions$FailablePredicate", DoNotGenerateAcw=true)]
		internal class IFailablePredicateInvoker : global::Java.Lang.Object, global::Org.Apache.Commons.Lang3.Functions.IFailablePredicate {

			/// <summary>
			/// A global reference to the concrete class behind the wrapped predicate.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The FailablePredicate interface class, used only for validation.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

					/// <summary>
					/// Existing peer or new IFailablePredicate wrapper for the handle.
					/// </summary>
					public static new global::Org.Apache.Commons.Lang3.Functions.IFailablePredicate GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Functions.IFailablePredicate> (handle, transfer);
			}

			/// <summary>
			/// Runs before the instance exists, so it is static.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// Throws InvalidCastException for objects that don't implement FailablePredicate.
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "org.apache.commons.lang3.Functions.FailablePredicate"));
				return handle;
			}

			/// <summary>
			/// One-time release of the class reference, then base disposal.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validates, adopts the handle, then pins the runtime class.
			/// </summary>
			public IFailablePredicateInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Local reference to the runtime class.
				IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
				// Promoted to a global reference.
				this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
				// Local reference released.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Holds the test callback delegate so it stays reachable.
			/// </summary>
			static Delegate cb_test_Ljava_lang_Object_;
#pragma warning disable 0169
			/// <summary>
			/// Handler named by IFailablePredicate.Test's Register attribute, giving Java the
			/// callback into a managed test.
			/// </summary>
			static Delegate GetTest_Ljava_lang_Object_Handler ()
			{
				// Lazily created, once.
				if (cb_test_Ljava_lang_Object_ == null)
					cb_test_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Test_Ljava_lang_Object_);
				return cb_test_Ljava_lang_Object_;
			}

			/// <summary>
			/// Java entry point for a one-argument test on a managed predicate.
			/// </summary>
			static bool n_Test_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// Managed peer lookup without taking ownership.
				global::Org.Apache.Commons.Lang3.Functions.IFailablePredicate __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Functions.IFailablePredicate> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// The argument is borrowed from the JNI frame.
				global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// The C# bool result goes back to Java as the boolean return value.
				bool __ret = __this.Test (p0);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache of the test method ID.
			/// </summary>
			IntPtr id_test_Ljava_lang_Object_;
			public unsafe bool Test (global::Java.Lang.Object p0)
			{
				// Looked up on class_ref the first time only.
				if (id_test_Ljava_lang_Object_ == IntPtr.Zero)
					id_test_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "test", "(Ljava/lang/Object;)Z");
				// Local reference for the argument, owned and deleted here.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.ToLocalJniHandle (p0);
				// A single JValue slot.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The boolean result needs no reference handling.
				bool __ret = global::Android.Runtime.JNIEnv.CallBooleanMethod  (Handle, id_test_Ljava_lang_Object_, __args);
				// Frees the argument reference after the call.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

			/// <summary>
			/// Member table bound to the FailablePredicate interface.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/apache/commons/lang3/Functions$FailablePredicate", typeof (global::Org.Apache.Commons.Lang3.Functions.IFailablePredicateInvoker));

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Dynamically invoked by generated code.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// This invoker's table for runtime lookups.
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Dynamically invoked by generated code.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				// The concrete class handle, zero after Dispose.
				get { return class_ref; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Dynamically invoked by generated code.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				// The managed invoker type held by _members.
				get { return _members.ManagedPeerType; }
			}

		}

		/// <java-name>
		/// org/apache/commons/lang3/Functions$FailableRunnable
		/// </java-name>
		[global::Android.Runtime.Register ("org/apache/commons/lang3/Functions$FailableRunnable", DoNotGenerateAcw=true)]
		internal class IFailableRunnableInvoker : global::Java.Lang.Object, global::Org.Apache.Commons.Lang3.Functions.IFailableRunnable {

			/// <summary>
			/// A global reference to the wrapped runnable's concrete class, used for the run
			/// lookup.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The FailableRunnable interface class for Validate.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

					/// <summary>
					/// Returns the existing peer or a new IFailableRunnable wrapper for the handle.
					/// </summary>
					public static new global::Org.Apache.Commons.Lang3.Functions.IFailableRunnable GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Functions.IFailableRunnable> (handle, transfer);
			}

			/// <summary>
			/// Static check evaluated in the base-constructor arguments.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// Throws InvalidCastException naming the object's class if it doesn't implement
				// FailableRunnable.
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "org.apache.commons.lang3.Functions.FailableRunnable"));
				return handle;
			}

			/// <summary>
			/// Releases the class reference at most once, then the base handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validation first, then the global class reference.
			/// </summary>
			public IFailableRunnableInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Temporary local reference to the runtime class.
				IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
				// Global reference kept until Dispose.
				this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
				// Temporary reference freed.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Keeps the run callback delegate reachable for Java.
			/// </summary>
			static Delegate cb_run;
#pragma warning disable 0169
			/// <summary>
			/// Handler named by IFailableRunnable.Run's Register attribute. Java calls a managed
			/// run through the delegate it returns.
			/// </summary>
			static Delegate GetRunHandler ()
			{
				// Built on first request only.
				if (cb_run == null)
					cb_run = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Run);
				return cb_run;
			}

			/// <summary>
			/// Java entry point for run, with no arguments and no result.
			/// </summary>
			static void n_Run (IntPtr jnienv, IntPtr native__this)
			{
				// Looks up the managed runnable without taking ownership of the receiver.
				global::Org.Apache.Commons.Lang3.Functions.IFailableRunnable __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Functions.IFailableRunnable> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Calls the C# Run directly.
				__this.Run ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for run, zero until the first call.
			/// </summary>
			IntPtr id_run;
			/// <summary>
			/// Not marked unsafe because there are no arguments to stackalloc.
			/// </summary>
			public void Run ()
			{
				// Resolved once against class_ref.
				if (id_run == IntPtr.Zero)
					id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
				// Calls run on the wrapped object. There are no references to create or free.
				global::Android.Runtime.JNIEnv.CallVoidMethod  (Handle, id_run);
			}

			/// <summary>
			/// Member table bound to FailableRunnable.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/apache/commons/lang3/Functions$FailableRunnable", typeof (global::Org.Apache.Commons.Lang3.Functions.IFailableRunnableInvoker));

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Dynamically invoked by generated code.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Gives the runtime this invoker's interface-level table.
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Dynamically invoked by generated code.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				// The wrapped object's concrete class, zero after Dispose.
				get { return class_ref; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Dynamically invoked by generated code.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				// The invoker type registered in _members.
				get { return _members.ManagedPeerType; }
			}

		}

		/// <java-name>
		/// org/apache/commons/lang3/Functions$FailableSupplier
		/// </java-name>
		[global::Android.Runtime.Register ("org/apache/commons/lang3/Functions$FailableSupplier", DoNotGenerateAcw=true)]
		internal class IFailableSupplierInvoker : global::Java.Lang.Object, global::Org.Apache.Commons.Lang3.Functions.IFailableSupplier {

			/// <summary>
			/// A global reference to the wrapped supplier's concrete class. get is looked up
			/// against it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The FailableSupplier interface class used by Validate.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

					/// <summary>
					/// Returns the peer for the handle or creates an IFailableSupplier wrapper.
					/// </summary>
					public static new global::Org.Apache.Commons.Lang3.Functions.IFailableSupplier GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Functions.IFailableSupplier> (handle, transfer);
			}

			/// <summary>
			/// Static validation run before the base constructor stores the handle.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// Throws InvalidCastException for objects that don't implement FailableSupplier.
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "org.apache.commons.lang3.Functions.FailableSupplier"));
				return handle;
			}

			/// <summary>
			/// Deletes the class reference once, then disposes the base object.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validates, adopts, then pins the object's runtime class.
			/// </summary>
			public IFailableSupplierInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Local reference to the runtime class.
				IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
				// Kept as a global reference for later lookups.
				this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
				// Releases the temporary local reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Static cache keeping the get callback delegate alive.
			/// </summary>
			static Delegate cb_get;
#pragma warning disable 0169
			/// <summary>
			/// Handler named by IFailableSupplier.Get's Register attribute. It supplies the
			/// callback Java uses for a managed get.
			/// </summary>
			static Delegate GetGetHandler ()
			{
				// The delegate is created on the first request.
				if (cb_get == null)
					cb_get = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Get);
				return cb_get;
			}

			/// <summary>
			/// Java entry point for get. The returned IntPtr is Java's result.
			/// </summary>
			static IntPtr n_Get (IntPtr jnienv, IntPtr native__this)
			{
				// Managed peer lookup without taking ownership.
				global::Org.Apache.Commons.Lang3.Functions.IFailableSupplier __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Functions.IFailableSupplier> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Runs the C# Get and returns a new local reference to its value. A null value
				// becomes a zero handle.
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Get ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cached method ID for get.
			/// </summary>
			IntPtr id_get;
			public unsafe global::Java.Lang.Object Get ()
			{
				// Resolved on class_ref the first time.
				if (id_get == IntPtr.Zero)
					id_get = JNIEnv.GetMethodID (class_ref, "get", "()Ljava/lang/Object;");
				// With no arguments, the result's local reference goes straight into the returned
				// wrapper through TransferLocalRef. A Java null returns null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (global::Android.Runtime.JNIEnv.CallObjectMethod  (Handle, id_get), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Member table bound to the FailableSupplier interface.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/apache/commons/lang3/Functions$FailableSupplier", typeof (global::Org.Apache.Commons.Lang3.Functions.IFailableSupplierInvoker));

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Dynamically invoked by generated code.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Returns this invoker's table for runtime lookups.
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Dynamically invoked by generated code.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				// The concrete class from class_ref, cleared by Dispose.
				get { return class_ref; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Dynamically invoked by generated code.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				// Reports the managed invoker type registered with _members.
				get { return _members.ManagedPeerType; }
			}

		}
		// This type has been deprecated by the vendor of this Android platform.
		/// <summary>
		/// <para> <c> FailableBiConsumer </c> s may throw a <c> Throwable </c> </para>
		/// </summary>
		/// <java-name>
		/// org/apache/commons/lang3/Functions$FailableBiConsumer
		/// </java-name>
		[global::System.Obsolete (@"This class is obsoleted in this android platform")]
		[global::Android.Runtime.Register ("org/apache/commons/lang3/Functions$FailableBiConsumer", "", "Org.Apache.Commons.Lang3.Functions/IFailableBiConsumerInvoker")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"O1", "O2", "T extends java.lang.Throwable"})]
		public interface IFailableBiConsumer : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

			// This type has been deprecated by the vendor of this Android platform.
			/// <summary>
			/// <para>Java documentation: <c> org.apache.commons.lang3.Functions.FailableBiConsumer.accept(O1, O2) </c></para>
			/// </summary>
			/// <java-name>
			/// accept
			/// </java-name>
			[global::Android.Runtime.Register ("accept", "(Ljava/lang/Object;Ljava/lang/Object;)V", "GetAccept_Ljava_lang_Object_Ljava_lang_Object_Handler:Org.Apache.Commons.Lang3.Functions/IFailableBiConsumerInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
			void Accept (global::Java.Lang.Object p0, global::Java.Lang.Object p1);

		}

		// This type has been deprecated by the vendor of this Android platform.
		/// <summary>
		/// <para> <c> FailableBiFunction </c> s may throw a <c> Throwable </c> </para>
		/// </summary>
		/// <java-name>
		/// org/apache/commons/lang3/Functions$FailableBiFunction
		/// </java-name>
		[global::System.Obsolete (@"This class is obsoleted in this android platform")]
		[global::Android.Runtime.Register ("org/apache/commons/lang3/Functions$FailableBiFunction", "", "Org.Apache.Commons.Lang3.Functions/IFailableBiFunctionInvoker")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"O1", "O2", "R", "T extends java.lang.Throwable"})]
		public interface IFailableBiFunction : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

			// This type has been deprecated by the vendor of this Android platform.
			/// <summary>
			/// <para>Java documentation: <c> org.apache.commons.lang3.Functions.FailableBiFunction.apply(O1, O2) </c></para>
			/// </summary>
			/// <java-name>
			/// apply
			/// </java-name>
			[global::Android.Runtime.Register ("apply", "(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;", "GetApply_Ljava_lang_Object_Ljava_lang_Object_Handler:Org.Apache.Commons.Lang3.Functions/IFailableBiFunctionInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
			global::Java.Lang.Object Apply (global::Java.Lang.Object p0, global::Java.Lang.Object p1);

		}

		// This type has been deprecated by the vendor of this Android platform.
		/// <summary>
		/// <para> <c> FailableBiPredicate </c> s may throw a <c> Throwable </c> </para>
		/// </summary>
		/// <java-name>
		/// org/apache/commons/lang3/Functions$FailableBiPredicate
		/// </java-name>
		[global::System.Obsolete (@"This class is obsoleted in this android platform")]
		[global::Android.Runtime.Register ("org/apache/commons/lang3/Functions$FailableBiPredicate", "", "Org.Apache.Commons.Lang3.Functions/IFailableBiPredicateInvoker")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"O1", "O2", "T extends java.lang.Throwable"})]
		public interface IFailableBiPredicate : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

			// This type has been deprecated by the vendor of this Android platform.
			/// <summary>
			/// <para>Java documentation: <c> org.apache.commons.lang3.Functions.FailableBiPredicate.test(O1, O2) </c></para>
			/// </summary>
			/// <java-name>
			/// test
			/// </java-name>
			[global::Android.Runtime.Register ("test", "(Ljava/lang/Object;Ljava/lang/Object;)Z", "GetTest_Ljava_lang_Object_Ljava_lang_Object_Handler:Org.Apache.Commons.Lang3.Functions/IFailableBiPredicateInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
			bool Test (global::Java.Lang.Object p0, global::Java.Lang.Object p1);

		}

		// This type has been deprecated by the vendor of this Android platform.
		/// <summary>
		/// <para> <c> FailableCallable </c> s may throw a <c> Throwable </c> . </para>
		/// </summary>
		/// <java-name>
		/// org/apache/commons/lang3/Functions$FailableCallable
		/// </java-name>
		[global::System.Obsolete (@"This class is obsoleted in this android platform")]
		[global::Android.Runtime.Register ("org/apache/commons/lang3/Functions$FailableCallable", "", "Org.Apache.Commons.Lang3.Functions/IFailableCallableInvoker")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"R", "T extends java.lang.Throwable"})]
		public interface IFailableCallable : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

			// This type has been deprecated by the vendor of this Android platform.
			/// <summary>
			/// <para>Java documentation: <c> org.apache.commons.lang3.Functions.FailableCallable.call() </c></para>
			/// <simplesectsep />
			/// <para><para>Throwable </para></para>
			/// </summary>
			/// <java-name>
			/// call
			/// </java-name>
			[global::Android.Runtime.Register ("call", "()Ljava/lang/Object;", "GetCallHandler:Org.Apache.Commons.Lang3.Functions/IFailableCallableInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
			global::Java.Lang.Object Call ();

		}

		// This type has been deprecated by the vendor of this Android platform.
		/// <summary>
		/// <para> <c> FailableConsumer </c> s may throw a <c> Throwable </c> </para>
		/// </summary>
		/// <java-name>
		/// org/apache/commons/lang3/Functions$FailableConsumer
		/// </java-name>
		[global::System.Obsolete (@"This class is obsoleted in this android platform")]
		[global::Android.Runtime.Register ("org/apache/commons/lang3/Functions$FailableConsumer", "", "Org.Apache.Commons.Lang3.Functions/IFailableConsumerInvoker")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"O", "T extends java.lang.Throwable"})]
		public interface IFailableConsumer : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

			// This type has been deprecated by the vendor of this Android platform.
			/// <summary>
			/// <para>Java documentation: <c> org.apache.commons.lang3.Functions.FailableConsumer.accept(O) </c></para>
			/// </summary>
			/// <java-name>
			/// accept
			/// </java-name>
			[global::Android.Runtime.Register ("accept", "(Ljava/lang/Object;)V", "GetAccept_Ljava_lang_Object_Handler:Org.Apache.Commons.Lang3.Functions/IFailableConsumerInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
			void Accept (global::Java.Lang.Object p0);

		}

		// This type has been deprecated by the vendor of this Android platform.
		/// <summary>
		/// <para> <c> FailableFunction </c> s may throw a <c> Throwable </c> </para>
		/// </summary>
		/// <java-name>
		/// org/apache/commons/lang3/Functions$FailableFunction
		/// </java-name>
		[global::System.Obsolete (@"This class is obsoleted in this android platform")]
		[global::Android.Runtime.Register ("org/apache/commons/lang3/Functions$FailableFunction", "", "Org.Apache.Commons.Lang3.Functions/IFailableFunctionInvoker")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"I", "R", "T extends java.lang.Throwable"})]
		public interface IFailableFunction : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

			// This type has been deprecated by the vendor of this Android platform.
			/// <summary>
			/// <para>Applies this function to the given argument.</para>
			/// <para />
			/// <para><para>org.apache.commons.lang3.Functions.FailableFunction.apply</para></para>
			/// </summary>
			/// <java-name>
			/// apply
			/// </java-name>
			[global::Android.Runtime.Register ("apply", "(Ljava/lang/Object;)Ljava/lang/Object;", "GetApply_Ljava_lang_Object_Handler:Org.Apache.Commons.Lang3.Functions/IFailableFunctionInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
			global::Java.Lang.Object Apply (global::Java.Lang.Object p0);

		}

		// This type has been deprecated by the vendor of this Android platform.
		/// <summary>
		/// <para> <c> FailablePredicate </c> s may throw a <c> Throwable </c> </para>
		/// </summary>
		/// <java-name>
		/// org/apache/commons/lang3/Functions$FailablePredicate
		/// </java-name>
		[global::System.Obsolete (@"This class is obsoleted in this android platform")]
		[global::Android.Runtime.Register ("org/apache/commons/lang3/Functions$FailablePredicate", "", "Org.Apache.Commons.Lang3.Functions/IFailablePredicateInvoker")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"I", "T extends java.lang.Throwable"})]
		public interface IFailablePredicate : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

			// This type has been deprecated by the vendor of this Android platform.
			/// <summary>
			/// <para>Java documentation: <c> org.apache.commons.lang3.Functions.FailablePredicate.test(O) </c></para>
			/// </summary>
			/// <java-name>
			/// test
			/// </java-name>
			[global::Android.Runtime.Register ("test", "(Ljava/lang/Object;)Z", "GetTest_Ljava_lang_Object_Handler:Org.Apache.Commons.Lang3.Functions/IFailablePredicateInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
			bool Test (global::Java.Lang.Object p0);

		}

		// This type has been deprecated by the vendor of this Android platform.
		/// <summary>
		/// <para> <c> FailableRunnable </c> s may throw a <c> Throwable </c> . </para>
		/// </summary>
		/// <java-name>
		/// org/apache/commons/lang3/Functions$FailableRunnable
		/// </java-name>
		[global::System.Obsolete (@"This class is obsoleted in this android platform")]
		[global::Android.Runtime.Register ("org/apache/commons/lang3/Functions$FailableRunnable", "", "Org.Apache.Commons.Lang3.Functions/IFailableRunnableInvoker")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T extends java.lang.Throwable"})]
		public interface IFailableRunnable : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

			// This type has been deprecated by the vendor of this Android platform.
			/// <summary>
			/// <para>Java documentation: <c> org.apache.commons.lang3.Functions.FailableRunnable.run() </c></para>
			/// <simplesectsep />
			/// <para><para>Throwable </para></para>
			/// </summary>
			/// <java-name>
			/// run
			/// </java-name>
			[global::Android.Runtime.Register ("run", "()V", "GetRunHandler:Org.Apache.Commons.Lang3.Functions/IFailableRunnableInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
			void Run ();

		}

		// This type has been deprecated by the vendor of this Android platform.
		/// <summary>
		/// <para> <c> FailableSupplier </c> s may throw a <c> Throwable </c> . </para>
		/// </summary>
		/// <java-name>
		/// org/apache/commons/lang3/Functions$FailableSupplier
		/// </java-name>
		[global::System.Obsolete (@"This class is obsoleted in this android platform")]
		[global::Android.Runtime.Register ("org/apache/commons/lang3/Functions$FailableSupplier", "", "Org.Apache.Commons.Lang3.Functions/IFailableSupplierInvoker")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"R", "T extends java.lang.Throwable"})]
		public interface IFailableSupplier : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

			// This type has been deprecated by the vendor of this Android platform.
			/// <summary>
			/// <para>Java documentation: <c> org.apache.commons.lang3.Functions.FailableSupplier.get() </c></para>
			/// <simplesectsep />
			/// <para><para>Throwable </para></para>
			/// </summary>
			/// <java-name>
			/// get
			/// </java-name>
			[global::Android.Runtime.Register ("get", "()Ljava/lang/Object;", "GetGetHandler:Org.Apache.Commons.Lang3.Functions/IFailableSupplierInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
			global::Java.Lang.Object Get ();

		}

	}
}

#pragma warning restore 1591

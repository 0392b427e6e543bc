/*
 * Lets .NET code drive a Java ISO 15693 contactless card object through JNI, and lets Java call
 * back into managed subclasses that override its methods. Outgoing calls pack their arguments into
 * JniArgumentValue buffers and invoke the Java method by name and signature through the shared
 * _members table. Incoming calls follow the Register attributes: each names a Get...Handler that
 * builds and caches a delegate. That delegate's n_ method finds the managed peer for the Java this
 * pointer and forwards the call, converting arrays both ways. A Java peer must exist through the
 * public constructor or the handle constructor before any method is used, since every call runs
 * against Handle.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Datecs.Api.Rfid {
	[global::Android.Runtime.Register ("com/datecs/api/rfid/ISO15693Card", DoNotGenerateAcw=true)]
	public class ISO15693Card : global::Com.Datecs.Api.Rfid.ContactlessCard {
		/// <summary>
		/// Shared by every instance: holds this class's JNI type reference and a cache of method
		/// IDs keyed by the __id strings below; the constructor and every Invoke call go through
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/datecs/api/rfid/ISO15693Card", typeof (ISO15693Card));
		
		/// <summary>
		/// Hides the base class's class_ref, so code that asks this type for its Java class gets
		/// the ISO15693Card class rather than the parent's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists; transfer tells the base whether
		/// this wrapper takes over the JNI reference or only borrows it.
		/// </summary>
		protected ISO15693Card (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		
		/// <summary>
		/// One cached callback delegate per overridable Java method; all stay null until their
		/// handler is first requested, then every instance reuses the same delegate.
		/// </summary>
		static Delegate cb_deinitialize;
		static Delegate cb_getBlocksSecurityStatus_II;
		static Delegate cb_initialize;
		static Delegate cb_lockAFI;
		static Delegate cb_lockBlock_I;
		static Delegate cb_lockDSFID;
		static Delegate cb_read_II;
		static Delegate cb_write_IarrayB;
		static Delegate cb_writeAFI_B;
		static Delegate cb_writeDSFID_B;
		#pragma warning disable 0169
		/// <summary>
		/// The first call creates the delegate and later calls return the cached one; without the
		/// cache every registration would allocate a new wrapper.
		/// </summary>
		static Delegate GetDeinitializeHandler ()
		{
			if (cb_deinitialize == null)
				cb_deinitialize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Deinitialize);
			return cb_deinitialize;
		}

		/// <summary>
		/// DoNotTransfer leaves the incoming reference owned by the JNI caller, and the
		/// null-forgiving operator assumes a managed peer exists for native__this.
		/// </summary>
		static bool n_Deinitialize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Datecs.Api.Rfid.ISO15693Card __this = global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Rfid.ISO15693Card> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Deinitialize ();
		}
#pragma warning restore 0169

		static Delegate GetGetBlocksSecurityStatus_IIHandler ()
		{
			if (cb_getBlocksSecurityStatus_II == null)
				cb_getBlocksSecurityStatus_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_GetBlocksSecurityStatus_II);
			return cb_getBlocksSecurityStatus_II;
		}

		static IntPtr n_GetBlocksSecurityStatus_II (IntPtr jnienv, IntPtr native__this, int startBlock, int blocks)
		{
			global::Com.Datecs.Api.Rfid.ISO15693Card __this = global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Rfid.ISO15693Card> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed result is copied into a new Java byte array whose local reference is
			// returned to the Java caller.
			return JNIEnv.NewArray (__this.GetBlocksSecurityStatus (startBlock, blocks));
		}

		static Delegate GetInitializeHandler ()
		{
			if (cb_initialize == null)
				cb_initialize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Initialize);
			return cb_initialize;
		}

		static bool n_Initialize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Datecs.Api.Rfid.ISO15693Card __this = global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Rfid.ISO15693Card> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Initialize ();
		}

		static Delegate GetLockAFIHandler ()
		{
			if (cb_lockAFI == null)
				cb_lockAFI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_LockAFI);
			return cb_lockAFI;
		}

		static void n_LockAFI (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Datecs.Api.Rfid.ISO15693Card __this = global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Rfid.ISO15693Card> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.LockAFI ();
		}

		static Delegate GetLockBlock_IHandler ()
		{
			if (cb_lockBlock_I == null)
				cb_lockBlock_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_LockBlock_I);
			return cb_lockBlock_I;
		}

		static void n_LockBlock_I (IntPtr jnienv, IntPtr native__this, int block)
		{
			global::Com.Datecs.Api.Rfid.ISO15693Card __this = global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Rfid.ISO15693Card> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.LockBlock (block);
		}

		static Delegate GetLockDSFIDHandler ()
		{
			if (cb_lockDSFID == null)
				cb_lockDSFID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_LockDSFID);
			return cb_lockDSFID;
		}

		static void n_LockDSFID (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Datecs.Api.Rfid.ISO15693Card __this = global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Rfid.ISO15693Card> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.LockDSFID ();
		}

		static Delegate GetRead_IIHandler ()
		{
			if (cb_read_II == null)
				cb_read_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_Read_II);
			return cb_read_II;
		}

		static IntPtr n_Read_II (IntPtr jnienv, IntPtr native__this, int startBlock, int blocks)
		{
			global::Com.Datecs.Api.Rfid.ISO15693Card __this = global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Rfid.ISO15693Card> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.Read (startBlock, blocks));
		}

		static Delegate GetWrite_IarrayBHandler ()
		{
			if (cb_write_IarrayB == null)
				cb_write_IarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_I) n_Write_IarrayB);
			return cb_write_IarrayB;
		}

		static int n_Write_IarrayB (IntPtr jnienv, IntPtr native__this, int startBlock, IntPtr native_data)
		{
			global::Com.Datecs.Api.Rfid.ISO15693Card __this = global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Rfid.ISO15693Card> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java array is copied into a managed array; after Write runs, any changes are
			// copied back so the Java caller sees in-place edits. A null Java array stays null and
			// nothing is copied back.
			byte[]? data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.Write (startBlock, data);
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return __ret;
		}

		static Delegate GetWriteAFI_BHandler ()
		{
			if (cb_writeAFI_B == null)
				cb_writeAFI_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_WriteAFI_B);
			return cb_writeAFI_B;
		}

		/// <summary>
		/// Java bytes are signed, so AFI values above 127 arrive negative, for example 0xC0 arrives
		/// as -64.
		/// </summary>
		static void n_WriteAFI_B (IntPtr jnienv, IntPtr native__this, sbyte afi)
		{
			global::Com.Datecs.Api.Rfid.ISO15693Card __this = global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Rfid.ISO15693Card> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.WriteAFI (afi);
		}

		static Delegate GetWriteDSFID_BHandler ()
		{
			if (cb_writeDSFID_B == null)
				cb_writeDSFID_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_WriteDSFID_B);
			return cb_writeDSFID_B;
		}

		static void n_WriteDSFID_B (IntPtr jnienv, IntPtr native__this, sbyte dsfid)
		{
			global::Com.Datecs.Api.Rfid.ISO15693Card __this = global::Java.Lang.Object.GetObject<global::Com.Datecs.Api.Rfid.ISO15693Card> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.WriteDSFID (dsfid);
		}

		[global::Android.Runtime.Register (".ctor", "(Lcom/datecs/api/rfid/RC663;)V", "")]
		public unsafe ISO15693Card (global::Com.Datecs.Api.Rfid.RC663? module)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer already exists for this object, so no second one
			// is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null module is passed to Java as a null reference instead of failing here.
				__args [0] = new JniArgumentValue (module == null ? IntPtr.Zero : ((global::Java.Lang.Object) module).Handle);
				// The object is created for this.GetType(), so a managed subclass gets a matching
				// Java type. SetHandle takes over the returned local reference before
				// FinishCreateInstance completes construction.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/datecs/api/rfid/RC663;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/datecs/api/rfid/RC663;)V", this, __args);
			} finally {
				// Keeps module reachable until the Java constructor has used its handle, so it
				// cannot be collected mid-call.
				GC.KeepAlive (module);
			}
		}

		[Register ("deinitialize", "()Z", "GetDeinitializeHandler")]
		protected unsafe override bool Deinitialize ()
		{
			// The id joins the Java method name and JNI signature and serves as the key for the
			// method ID cache in _members; the Java boolean result is returned unchanged.
			const string __id = "deinitialize.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
		}

		[Register ("getBlocksSecurityStatus", "(II)[B", "GetGetBlocksSecurityStatus_IIHandler")]
		public virtual unsafe byte[]? GetBlocksSecurityStatus (int startBlock, int blocks)
		{
			// Sends the block range as two ints; the Java byte array is copied to a managed array
			// and its local reference released, and a null Java result becomes null.
			const string __id = "getBlocksSecurityStatus.(II)[B";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (startBlock);
			__args [1] = new JniArgumentValue (blocks);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		[Register ("initialize", "()Z", "GetInitializeHandler")]
		public override unsafe bool Initialize ()
		{
			const string __id = "initialize.()Z";
				// Invoked as a virtual call, so a Java override or a managed override registered
				// through GetInitializeHandler decides the result.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
		}

		[Register ("lockAFI", "()V", "GetLockAFIHandler")]
		public virtual unsafe void LockAFI ()
		{
			const string __id = "lockAFI.()V";

			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		[Register ("lockBlock", "(I)V", "GetLockBlock_IHandler")]
		public virtual unsafe void LockBlock (int block)
		{
			const string __id = "lockBlock.(I)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The block index is passed to Java unchanged; this wrapper does no range check.
			__args [0] = new JniArgumentValue (block);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		[Register ("lockDSFID", "()V", "GetLockDSFIDHandler")]
		public virtual unsafe void LockDSFID ()
		{
			const string __id = "lockDSFID.()V";

			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		[Register ("read", "(II)[B", "GetRead_IIHandler")]
		public virtual unsafe byte[]? Read (int startBlock, int blocks)
		{
			const string __id = "read.(II)[B";

			// For Read(0, 4) the Java method receives startBlock 0 and blocks 4; the length of the
			// returned array is decided on the Java side, and null comes back as null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (startBlock);
			__args [1] = new JniArgumentValue (blocks);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		[Register ("write", "(I[B)I", "GetWrite_IarrayBHandler")]
		public virtual unsafe int Write (int startBlock, byte[]? data)
		{
			const string __id = "write.(I[B)I";

			// Copies data into a new Java array, or a null reference when data is null, so Java
			// works on its own copy.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (startBlock);
				__args [1] = new JniArgumentValue (native_data);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Runs even if the Java call throws: changes Java made to the array are copied
				// back into data and the local reference is freed; with null data there is nothing
				// to copy or free.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				GC.KeepAlive (data);
			}
		}

		[Register ("writeAFI", "(B)V", "GetWriteAFI_BHandler")]
		public virtual unsafe void WriteAFI (sbyte afi)
		{
			const string __id = "writeAFI.(B)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The AFI is sent as a signed byte, so card values above 0x7F must be passed as
			// negative numbers, for example unchecked((sbyte)0xC0) is -64.
			__args [0] = new JniArgumentValue (afi);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		[Register ("writeDSFID", "(B)V", "GetWriteDSFID_BHandler")]
		public virtual unsafe void WriteDSFID (sbyte dsfid)
		{
			const string __id = "writeDSFID.(B)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The DSFID goes to Java unchanged as a signed byte, with the same sign rule as
			// WriteAFI.
			__args [0] = new JniArgumentValue (dsfid);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
	}
}

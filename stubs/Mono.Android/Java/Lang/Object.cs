// Stand-in for Java.Lang.Object (Mono.Android runtime): no Java VM runs here. A Java object is an
// in-memory instance of the JNI table (Java.Interop.JniHandleTable) and this is its managed peer,
// holding its own global handle to it; Java members invoked on it do nothing and return defaults.
using System;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject, IJavaPeerable, IDisposable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		IntPtr handle;

		/// <summary>Makes a new Java instance of the class this type is registered under.</summary>
		public unsafe Object ()
		{
			var reference = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>Wraps an existing Java object; a zero handle leaves the peer unbound, for the subclass to create one.</summary>
		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle => handle;

		public JniObjectReference PeerReference => new JniObjectReference (handle);

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Binds this peer to the Java object behind value: keeps a global handle of its own (or takes
		/// over a global one), releases a transferred local one, and becomes that object's peer.
		/// </summary>
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero) {
				handle = IntPtr.Zero;
				return;
			}
			if (transfer == JniHandleOwnership.TransferGlobalRef) {
				handle = value;
			} else {
				handle = JniHandleTable.NewRef (JniHandleTable.Target (value));
				if (transfer == JniHandleOwnership.TransferLocalRef)
					JniHandleTable.Delete (value);
			}
			if (JniHandleTable.Target (handle) is JniHandleTable.JavaInstance instance && instance.Peer == null)
				instance.Peer = this;
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}

		/// <summary>
		/// The managed peer of the Java object behind handle: the bound peer when it is a T, else a new
		/// wrapper of T (of its Invoker for an interface or abstract class). Null for a Java null.
		/// </summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero)
				return null;
			if (JniHandleTable.Target (handle) is JniHandleTable.JavaInstance instance && instance.Peer is T peer) {
				if (transfer != JniHandleOwnership.DoNotTransfer)
					JniHandleTable.Delete (handle);
				return peer;
			}
			Type type = typeof (T);
			if (type.IsInterface || type.IsAbstract)
				type = type.Assembly.GetType (type.FullName + "Invoker")
					?? throw new NotSupportedException ("Unable to find Invoker for type '" + typeof (T).FullName + "'.");
			return (T) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, transfer }, null);
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		/// <summary>Releases this peer's handle; the Java object loses its peer.</summary>
		protected virtual void Dispose (bool disposing)
		{
			if (handle == IntPtr.Zero)
				return;
			if (JniHandleTable.Target (handle) is JniHandleTable.JavaInstance instance && instance.Peer == this)
				instance.Peer = null;
			JniHandleTable.Delete (handle);
			handle = IntPtr.Zero;
		}
	}
}

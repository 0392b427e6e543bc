// Stand-in for Java.Interop.JniPeerMembers and its member groups (Java.Interop runtime): no VM runs
// here, so a constructor call makes an in-memory Java instance, an invoked Java method does nothing
// and returns its type's default, and an instance field keeps what was last set on it.
using System;

namespace Java.Interop
{
	public class JniPeerMembers
	{
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			JniPeerType = new JniType (jniPeerTypeName);
			InstanceMethods = new JniInstanceMethods (this);
			InstanceFields = new JniInstanceFields ();
			StaticMethods = new JniStaticMethods ();
			StaticFields = new JniStaticFields ();
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public JniType JniPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniInstanceFields InstanceFields { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniStaticFields StaticFields { get; }
	}

	/// <summary>A Java class; PeerReference is a global reference to it that lives as long as the process.</summary>
	public sealed class JniType
	{
		public JniType (string name)
		{
			Name = name;
			PeerReference = new JniObjectReference (JniHandleTable.NewRef (JniHandleTable.Class (name)));
		}

		public string Name { get; }
		public JniObjectReference PeerReference { get; }
	}

	public sealed class JniInstanceMethods
	{
		readonly JniPeerMembers members;

		internal JniInstanceMethods (JniPeerMembers members)
		{
			this.members = members;
		}

		/// <summary>
		/// Makes a new Java instance and answers a local reference to it. Its class is the one the
		/// managed type is registered under, or this peer type's for an unregistered subclass.
		/// </summary>
		public unsafe JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
		{
			string className = JniHandleTable.JniNameOf (declaringType) ?? members.JniPeerTypeName;
			return new JniObjectReference (JniHandleTable.NewRef (new JniHandleTable.JavaInstance (className)));
		}

		public unsafe void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
		{
		}

		public unsafe void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
		{
		}

		public unsafe bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;

		public unsafe char InvokeVirtualCharMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;

		public unsafe int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;

		public unsafe JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;

		public unsafe bool InvokeAbstractBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;

		public unsafe int InvokeAbstractInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
	}

	public sealed class JniStaticMethods
	{
		internal JniStaticMethods ()
		{
		}

		public unsafe void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters)
		{
		}

		public unsafe bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters) => default;

		public unsafe JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) => default;
	}

	/// <summary>Instance fields are kept on the in-memory Java instance, by "name.signature".</summary>
	public sealed class JniInstanceFields
	{
		internal JniInstanceFields ()
		{
		}

		public JniObjectReference GetObjectValue (string encodedMember, IJavaPeerable self)
		{
			var instance = JniHandleTable.Target (self.PeerReference.Handle) as JniHandleTable.JavaInstance;
			object value = null;
			if (instance != null)
				lock (instance.Fields)
					instance.Fields.TryGetValue (encodedMember, out value);
			return new JniObjectReference (JniHandleTable.NewRef (value));
		}

		public void SetValue (string encodedMember, IJavaPeerable self, JniObjectReference value)
		{
			if (JniHandleTable.Target (self.PeerReference.Handle) is JniHandleTable.JavaInstance instance)
				lock (instance.Fields)
					instance.Fields [encodedMember] = JniHandleTable.Target (value.Handle);
		}
	}

	public sealed class JniStaticFields
	{
		internal JniStaticFields ()
		{
		}

		public bool GetBooleanValue (string encodedMember) => default;

		public JniObjectReference GetObjectValue (string encodedMember) => default;
	}
}

// Stand-in for Java.Interop.IJavaPeerable (Java.Interop runtime): a managed peer of a Java object
// of the in-memory JNI table.
namespace Java.Interop
{
	public interface IJavaPeerable
	{
		JniObjectReference PeerReference { get; }

		JniPeerMembers JniPeerMembers { get; }
	}
}

// Stand-in for Android.Runtime.JniHandleOwnership (Mono.Android runtime): who releases a JNI handle
// handed to a peer.
namespace Android.Runtime
{
	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}
}

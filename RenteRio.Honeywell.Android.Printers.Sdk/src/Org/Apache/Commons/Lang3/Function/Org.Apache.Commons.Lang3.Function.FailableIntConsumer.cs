/*
 * Binds a Java consumer that takes one int and returns nothing, so .NET code can pass or receive
 * it across JNI.
 */
using Android.Runtime;

namespace Org.Apache.Commons.Lang3.Function;

[Register("org/apache/commons/lang3/function/FailableIntConsumer", "", "Org.Apache.Commons.Lang3.Function.IFailableIntConsumerInvoker")]
[global::Java.Interop.JavaTypeParameters(new[] { "E extends java.lang.Throwable" })]
public interface IFailableIntConsumer : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

	// The signature (I)V means one int argument and a void result.
	[Register("accept", "(I)V", "GetAccept_IHandler:Org.Apache.Commons.Lang3.Function.IFailableIntConsumerInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
	void Accept(int p0);
}

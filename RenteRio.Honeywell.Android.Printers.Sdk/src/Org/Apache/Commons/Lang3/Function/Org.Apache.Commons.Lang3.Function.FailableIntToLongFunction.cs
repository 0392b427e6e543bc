/*
 * Binds a Java function that turns one int into a long, for use from .NET or for a .NET
 * implementation handed to Java.
 */
using Android.Runtime;

namespace Org.Apache.Commons.Lang3.Function;

[Register("org/apache/commons/lang3/function/FailableIntToLongFunction", "", "Org.Apache.Commons.Lang3.Function.IFailableIntToLongFunctionInvoker")]
[global::Java.Interop.JavaTypeParameters(new[] { "E extends java.lang.Throwable" })]
public interface IFailableIntToLongFunction : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

	// The signature (I)J uses J, the JNI code for a 64-bit long, which matches the .NET long
	// result.
	[Register("applyAsLong", "(I)J", "GetApplyAsLong_IHandler:Org.Apache.Commons.Lang3.Function.IFailableIntToLongFunctionInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
	long ApplyAsLong(int p0);
}

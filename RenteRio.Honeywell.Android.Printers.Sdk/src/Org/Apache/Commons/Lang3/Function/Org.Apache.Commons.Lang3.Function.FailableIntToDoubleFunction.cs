/*
 * Binds a Java function that turns one int into a double, for calls in either direction across
 * JNI.
 */
using Android.Runtime;

namespace Org.Apache.Commons.Lang3.Function;

[Register("org/apache/commons/lang3/function/FailableIntToDoubleFunction", "", "Org.Apache.Commons.Lang3.Function.IFailableIntToDoubleFunctionInvoker")]
[global::Java.Interop.JavaTypeParameters(new[] { "E extends java.lang.Throwable" })]
public interface IFailableIntToDoubleFunction : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

	// The signature (I)D means an int in and a Java double out, which maps to a .NET double.
	[Register("applyAsDouble", "(I)D", "GetApplyAsDouble_IHandler:Org.Apache.Commons.Lang3.Function.IFailableIntToDoubleFunctionInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
	double ApplyAsDouble(int p0);
}

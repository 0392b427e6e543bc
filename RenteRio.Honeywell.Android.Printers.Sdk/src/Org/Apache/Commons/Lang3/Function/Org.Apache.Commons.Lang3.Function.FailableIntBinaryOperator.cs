/*
 * Binds a Java operator that combines two ints into one int, so .NET code can call it or implement
 * it through the registered invoker.
 */
using Android.Runtime;

namespace Org.Apache.Commons.Lang3.Function;

[Register("org/apache/commons/lang3/function/FailableIntBinaryOperator", "", "Org.Apache.Commons.Lang3.Function.IFailableIntBinaryOperatorInvoker")]
[global::Java.Interop.JavaTypeParameters(new[] { "E extends java.lang.Throwable" })]
public interface IFailableIntBinaryOperator : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

	[Register("applyAsInt", "(II)I", "GetApplyAsInt_IIHandler:Org.Apache.Commons.Lang3.Function.IFailableIntBinaryOperatorInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
	int ApplyAsInt(int p0, int p1);
}

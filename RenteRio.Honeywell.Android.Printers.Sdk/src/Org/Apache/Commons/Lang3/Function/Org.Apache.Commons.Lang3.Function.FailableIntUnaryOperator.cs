/*
 * Binds a Java operator that maps one int to another int, with E as the bound on the Throwable the
 * Java side may throw.
 */
using Android.Runtime;

namespace Org.Apache.Commons.Lang3.Function;

[Register("org/apache/commons/lang3/function/FailableIntUnaryOperator", "", "Org.Apache.Commons.Lang3.Function.IFailableIntUnaryOperatorInvoker")]
[global::Java.Interop.JavaTypeParameters(new[] { "E extends java.lang.Throwable" })]
public interface IFailableIntUnaryOperator : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

	[Register("applyAsInt", "(I)I", "GetApplyAsInt_IHandler:Org.Apache.Commons.Lang3.Function.IFailableIntUnaryOperatorInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
	int ApplyAsInt(int p0);
}

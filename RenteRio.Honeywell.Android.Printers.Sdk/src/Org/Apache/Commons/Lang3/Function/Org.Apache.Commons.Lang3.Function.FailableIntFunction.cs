/*
 * Binds a Java function from an int to an object of generic type R, which .NET sees as
 * Java.Lang.Object.
 */
using Android.Runtime;

namespace Org.Apache.Commons.Lang3.Function;

[Register("org/apache/commons/lang3/function/FailableIntFunction", "", "Org.Apache.Commons.Lang3.Function.IFailableIntFunctionInvoker")]
[global::Java.Interop.JavaTypeParameters(new[] { "R", "E extends java.lang.Throwable" })]
public interface IFailableIntFunction : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

	// The signature (I)Ljava/lang/Object; is the erased form of the Java method, so callers must
	// convert the result to R themselves.
	[Register("apply", "(I)Ljava/lang/Object;", "GetApply_IHandler:Org.Apache.Commons.Lang3.Function.IFailableIntFunctionInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
	global::Java.Lang.Object Apply(int p0);
}

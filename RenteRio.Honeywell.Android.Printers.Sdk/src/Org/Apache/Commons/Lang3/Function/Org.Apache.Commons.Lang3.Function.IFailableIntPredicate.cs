/*
 * Binds a Java predicate that tests one int, so .NET code can evaluate it or supply one across
 * JNI.
 */
using Android.Runtime;

namespace Org.Apache.Commons.Lang3.Function;

[Register("org/apache/commons/lang3/function/FailableIntPredicate", "", "Org.Apache.Commons.Lang3.Function.IFailableIntPredicateInvoker")]
[global::Java.Interop.JavaTypeParameters(new[] { "E extends java.lang.Throwable" })]
public interface IFailableIntPredicate : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

	// The signature (I)Z uses Z, the JNI boolean, which appears here as a .NET bool.
	[Register("test", "(I)Z", "GetTest_IHandler:Org.Apache.Commons.Lang3.Function.IFailableIntPredicateInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
	bool Test(int p0);
}

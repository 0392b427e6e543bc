/*
 * Binds a Java supplier that produces an int, shown to .NET as a read-only property rather than a
 * method.
 */
using Android.Runtime;

namespace Org.Apache.Commons.Lang3.Function;

[Register("org/apache/commons/lang3/function/FailableIntSupplier", "", "Org.Apache.Commons.Lang3.Function.IFailableIntSupplierInvoker")]
[global::Java.Interop.JavaTypeParameters(new[] { "E extends java.lang.Throwable" })]
public interface IFailableIntSupplier : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

	int AsInt {
		// The getter is registered as the Java method getAsInt with signature ()I, which takes no
		// arguments and returns an int.
		[Register("getAsInt", "()I", "GetGetAsIntHandler:Org.Apache.Commons.Lang3.Function.IFailableIntSupplierInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
		get;
	}
}

/*
 * Binds the Java interface org.apache.commons.lang3.function.FailableShortSupplier to C#. It
 * exposes one read-only property that yields a 16-bit value from a Java-side supplier.
 */
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Commons.Lang3.Function
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableShortSupplier']"
	[Register("org/apache/commons/lang3/function/FailableShortSupplier", "", "Org.Apache.Commons.Lang3.Function.IFailableShortSupplierInvoker")]
	[JavaTypeParameters (new string [] {"E extends java.lang.Throwable"})]
	public interface IFailableShortSupplier : IJavaObject
	{
		// The getter maps to Java getAsShort with JNI signature ()S, which returns a signed short
		// ranging from -32768 to 32767. The E type parameter lives only in the attribute metadata,
		// so this interface carries no C# generics.
		short AsShort {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableShortSupplier']/method[@name='getAsShort' and count(parameter)=0]"
			[Register ("getAsShort", "()S", "GetGetAsShortHandler:Org.Apache.Commons.Lang3.Function.IFailableShortSupplierInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
			get;
		}

	}
}

/*
 * Binds the Java interface org.apache.commons.lang3.function.FailableLongSupplier to C#. It
 * exposes one read-only property, so .NET code can pull a long from a Java-side supplier.
 */
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Commons.Lang3.Function
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableLongSupplier']"
	[Register("org/apache/commons/lang3/function/FailableLongSupplier", "", "Org.Apache.Commons.Lang3.Function.IFailableLongSupplierInvoker")]
	[JavaTypeParameters (new string [] {"E extends java.lang.Throwable"})]
	public interface IFailableLongSupplier : IJavaObject
	{
		// The getter maps to Java getAsLong, whose JNI signature ()J means it takes no arguments
		// and returns a long. The Java type parameter E appears only as attribute metadata, so
		// this C# interface stays non-generic.
		long AsLong {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableLongSupplier']/method[@name='getAsLong' and count(parameter)=0]"
			[Register ("getAsLong", "()J", "GetGetAsLongHandler:Org.Apache.Commons.Lang3.Function.IFailableLongSupplierInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
			get;
		}

	}
}

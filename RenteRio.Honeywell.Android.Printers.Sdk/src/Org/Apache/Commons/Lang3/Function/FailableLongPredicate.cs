using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Apache.Commons.Lang3.Function
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableLongPredicate']"
	[Register("org/apache/commons/lang3/function/FailableLongPredicate", "", "Org.Apache.Commons.Lang3.Function.IFailableLongPredicateInvoker")]
	[JavaTypeParameters (new string [] {"E extends java.lang.Throwable"})]
	public interface IFailableLongPredicate : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableLongPredicate']/method[@name='test' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("test", "(J)Z", "GetTest_JHandler:Org.Apache.Commons.Lang3.Function.IFailableLongPredicateInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
		bool Test (long p0);
	}
}

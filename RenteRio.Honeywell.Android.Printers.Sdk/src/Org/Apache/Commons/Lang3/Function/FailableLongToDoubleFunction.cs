using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Apache.Commons.Lang3.Function
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableLongToDoubleFunction']"
	[Register("org/apache/commons/lang3/function/FailableLongToDoubleFunction", "", "Org.Apache.Commons.Lang3.Function.IFailableLongToDoubleFunctionInvoker")]
	[JavaTypeParameters (new string [] {"E extends java.lang.Throwable"})]
	public interface IFailableLongToDoubleFunction : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableLongToDoubleFunction']/method[@name='applyAsDouble' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("applyAsDouble", "(J)D", "GetApplyAsDouble_JHandler:Org.Apache.Commons.Lang3.Function.IFailableLongToDoubleFunctionInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
		double ApplyAsDouble (long p0);
	}
}

using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Apache.Commons.Lang3.Function
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableLongToIntFunction']"
	[Register("org/apache/commons/lang3/function/FailableLongToIntFunction", "", "Org.Apache.Commons.Lang3.Function.IFailableLongToIntFunctionInvoker")]
	[JavaTypeParameters (new string [] {"E extends java.lang.Throwable"})]
	public interface IFailableLongToIntFunction : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableLongToIntFunction']/method[@name='applyAsInt' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("applyAsInt", "(J)I", "GetApplyAsInt_JHandler:Org.Apache.Commons.Lang3.Function.IFailableLongToIntFunctionInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
		int ApplyAsInt (long p0);
	}
}

using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Apache.Commons.Lang3.Function
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableLongBinaryOperator']"
	[Register("org/apache/commons/lang3/function/FailableLongBinaryOperator", "", "Org.Apache.Commons.Lang3.Function.IFailableLongBinaryOperatorInvoker")]
	[JavaTypeParameters (new string [] {"E extends java.lang.Throwable"})]
	public interface IFailableLongBinaryOperator : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableLongBinaryOperator']/method[@name='applyAsLong' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		[Register ("applyAsLong", "(JJ)J", "GetApplyAsLong_JJHandler:Org.Apache.Commons.Lang3.Function.IFailableLongBinaryOperatorInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
		long ApplyAsLong (long p0, long p1);
	}
}

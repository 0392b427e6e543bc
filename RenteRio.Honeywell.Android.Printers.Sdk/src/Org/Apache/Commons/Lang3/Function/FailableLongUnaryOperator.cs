using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Apache.Commons.Lang3.Function
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableLongUnaryOperator']"
	[Register("org/apache/commons/lang3/function/FailableLongUnaryOperator", "", "Org.Apache.Commons.Lang3.Function.IFailableLongUnaryOperatorInvoker")]
	[JavaTypeParameters (new string [] {"E extends java.lang.Throwable"})]
	public interface IFailableLongUnaryOperator : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableLongUnaryOperator']/method[@name='applyAsLong' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("applyAsLong", "(J)J", "GetApplyAsLong_JHandler:Org.Apache.Commons.Lang3.Function.IFailableLongUnaryOperatorInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
		long ApplyAsLong (long p0);
	}
}

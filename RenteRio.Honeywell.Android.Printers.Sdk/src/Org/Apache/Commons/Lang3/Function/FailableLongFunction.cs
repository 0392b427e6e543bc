using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Apache.Commons.Lang3.Function
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableLongFunction']"
	[Register("org/apache/commons/lang3/function/FailableLongFunction", "", "Org.Apache.Commons.Lang3.Function.IFailableLongFunctionInvoker")]
	[JavaTypeParameters (new string [] {"R", "E extends java.lang.Throwable"})]
	public interface IFailableLongFunction : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableLongFunction']/method[@name='apply' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("apply", "(J)Ljava/lang/Object;", "GetApply_JHandler:Org.Apache.Commons.Lang3.Function.IFailableLongFunctionInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
		Java.Lang.Object Apply (long p0);
	}
}

using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Apache.Commons.Lang3.Function
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableToLongFunction']"
	[Register("org/apache/commons/lang3/function/FailableToLongFunction", "", "Org.Apache.Commons.Lang3.Function.IFailableToLongFunctionInvoker")]
	[JavaTypeParameters (new string [] {"T", "E extends java.lang.Throwable"})]
	public interface IFailableToLongFunction : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableToLongFunction']/method[@name='applyAsLong' and count(parameter)=1 and parameter[1][@type='T']]"
		[Register ("applyAsLong", "(Ljava/lang/Object;)J", "GetApplyAsLong_Ljava_lang_Object_Handler:Org.Apache.Commons.Lang3.Function.IFailableToLongFunctionInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
		long ApplyAsLong (Java.Lang.Object p0);
	}
}

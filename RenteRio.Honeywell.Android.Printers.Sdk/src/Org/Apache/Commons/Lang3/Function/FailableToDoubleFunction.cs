using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Apache.Commons.Lang3.Function
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableToDoubleFunction']"
	[Register("org/apache/commons/lang3/function/FailableToDoubleFunction", "", "Org.Apache.Commons.Lang3.Function.IFailableToDoubleFunctionInvoker")]
	[JavaTypeParameters (new string [] {"T", "E extends java.lang.Throwable"})]
	public interface IFailableToDoubleFunction : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableToDoubleFunction']/method[@name='applyAsDouble' and count(parameter)=1 and parameter[1][@type='T']]"
		[Register ("applyAsDouble", "(Ljava/lang/Object;)D", "GetApplyAsDouble_Ljava_lang_Object_Handler:Org.Apache.Commons.Lang3.Function.IFailableToDoubleFunctionInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
		double ApplyAsDouble (Java.Lang.Object p0);
	}
}

using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Apache.Commons.Lang3.Function
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableToIntFunction']"
	[Register("org/apache/commons/lang3/function/FailableToIntFunction", "", "Org.Apache.Commons.Lang3.Function.IFailableToIntFunctionInvoker")]
	[JavaTypeParameters (new string [] {"T", "E extends java.lang.Throwable"})]
	public interface IFailableToIntFunction : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableToIntFunction']/method[@name='applyAsInt' and count(parameter)=1 and parameter[1][@type='T']]"
		[Register ("applyAsInt", "(Ljava/lang/Object;)I", "GetApplyAsInt_Ljava_lang_Object_Handler:Org.Apache.Commons.Lang3.Function.IFailableToIntFunctionInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
		int ApplyAsInt (Java.Lang.Object p0);
	}
}

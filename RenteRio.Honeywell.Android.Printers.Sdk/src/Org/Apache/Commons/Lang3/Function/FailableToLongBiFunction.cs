using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Apache.Commons.Lang3.Function
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableToLongBiFunction']"
	[Register("org/apache/commons/lang3/function/FailableToLongBiFunction", "", "Org.Apache.Commons.Lang3.Function.IFailableToLongBiFunctionInvoker")]
	[JavaTypeParameters (new string [] {"T", "U", "E extends java.lang.Throwable"})]
	public interface IFailableToLongBiFunction : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableToLongBiFunction']/method[@name='applyAsLong' and count(parameter)=2 and parameter[1][@type='T'] and parameter[2][@type='U']]"
		[Register ("applyAsLong", "(Ljava/lang/Object;Ljava/lang/Object;)J", "GetApplyAsLong_Ljava_lang_Object_Ljava_lang_Object_Handler:Org.Apache.Commons.Lang3.Function.IFailableToLongBiFunctionInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
		long ApplyAsLong (Java.Lang.Object p0, Java.Lang.Object p1);
	}
}

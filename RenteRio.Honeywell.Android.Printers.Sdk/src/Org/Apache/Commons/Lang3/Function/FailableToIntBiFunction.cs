using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Apache.Commons.Lang3.Function
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableToIntBiFunction']"
	[Register("org/apache/commons/lang3/function/FailableToIntBiFunction", "", "Org.Apache.Commons.Lang3.Function.IFailableToIntBiFunctionInvoker")]
	[JavaTypeParameters (new string [] {"T", "U", "E extends java.lang.Throwable"})]
	public interface IFailableToIntBiFunction : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableToIntBiFunction']/method[@name='applyAsInt' and count(parameter)=2 and parameter[1][@type='T'] and parameter[2][@type='U']]"
		[Register ("applyAsInt", "(Ljava/lang/Object;Ljava/lang/Object;)I", "GetApplyAsInt_Ljava_lang_Object_Ljava_lang_Object_Handler:Org.Apache.Commons.Lang3.Function.IFailableToIntBiFunctionInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
		int ApplyAsInt (Java.Lang.Object p0, Java.Lang.Object p1);
	}
}

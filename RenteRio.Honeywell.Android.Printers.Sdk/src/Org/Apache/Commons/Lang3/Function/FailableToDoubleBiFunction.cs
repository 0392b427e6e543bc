using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Apache.Commons.Lang3.Function
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableToDoubleBiFunction']"
	[Register("org/apache/commons/lang3/function/FailableToDoubleBiFunction", "", "Org.Apache.Commons.Lang3.Function.IFailableToDoubleBiFunctionInvoker")]
	[JavaTypeParameters (new string [] {"T", "U", "E extends java.lang.Throwable"})]
	public interface IFailableToDoubleBiFunction : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableToDoubleBiFunction']/method[@name='applyAsDouble' and count(parameter)=2 and parameter[1][@type='T'] and parameter[2][@type='U']]"
		[Register ("applyAsDouble", "(Ljava/lang/Object;Ljava/lang/Object;)D", "GetApplyAsDouble_Ljava_lang_Object_Ljava_lang_Object_Handler:Org.Apache.Commons.Lang3.Function.IFailableToDoubleBiFunctionInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
		double ApplyAsDouble (Java.Lang.Object p0, Java.Lang.Object p1);
	}
}

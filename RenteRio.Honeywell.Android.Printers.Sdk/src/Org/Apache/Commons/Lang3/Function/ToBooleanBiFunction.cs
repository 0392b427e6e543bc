using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Apache.Commons.Lang3.Function
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='ToBooleanBiFunction']"
	[Register("org/apache/commons/lang3/function/ToBooleanBiFunction", "", "Org.Apache.Commons.Lang3.Function.IToBooleanBiFunctionInvoker")]
	[JavaTypeParameters (new string [] {"T", "U"})]
	public interface IToBooleanBiFunction : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='ToBooleanBiFunction']/method[@name='applyAsBoolean' and count(parameter)=2 and parameter[1][@type='T'] and parameter[2][@type='U']]"
		[Register ("applyAsBoolean", "(Ljava/lang/Object;Ljava/lang/Object;)Z", "GetApplyAsBoolean_Ljava_lang_Object_Ljava_lang_Object_Handler:Org.Apache.Commons.Lang3.Function.IToBooleanBiFunctionInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
		bool ApplyAsBoolean (Java.Lang.Object p0, Java.Lang.Object p1);
	}
}

using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Apache.Commons.Lang3.Function
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='TriFunction']"
	[Register("org/apache/commons/lang3/function/TriFunction", "", "Org.Apache.Commons.Lang3.Function.ITriFunctionInvoker")]
	[JavaTypeParameters (new string [] {"T", "U", "V", "R"})]
	public interface ITriFunction : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='TriFunction']/method[@name='apply' and count(parameter)=3 and parameter[1][@type='T'] and parameter[2][@type='U'] and parameter[3][@type='V']]"
		[Register ("apply", "(Ljava/lang/Object;Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;", "GetApply_Ljava_lang_Object_Ljava_lang_Object_Ljava_lang_Object_Handler:Org.Apache.Commons.Lang3.Function.ITriFunctionInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
		Java.Lang.Object Apply (Java.Lang.Object p0, Java.Lang.Object p1, Java.Lang.Object p2);
	}
}

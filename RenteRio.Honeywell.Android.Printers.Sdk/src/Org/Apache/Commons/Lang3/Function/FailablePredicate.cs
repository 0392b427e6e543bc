using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Apache.Commons.Lang3.Function
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailablePredicate']"
	[Register("org/apache/commons/lang3/function/FailablePredicate", "", "Org.Apache.Commons.Lang3.Function.IFailablePredicateInvoker")]
	[JavaTypeParameters (new string [] {"T", "E extends java.lang.Throwable"})]
	public interface IFailablePredicate : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailablePredicate']/method[@name='test' and count(parameter)=1 and parameter[1][@type='T']]"
		[Register ("test", "(Ljava/lang/Object;)Z", "GetTest_Ljava_lang_Object_Handler:Org.Apache.Commons.Lang3.Function.IFailablePredicateInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
		bool Test (Java.Lang.Object p0);
	}
}

using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Apache.Commons.Lang3.Function
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableObjLongConsumer']"
	[Register("org/apache/commons/lang3/function/FailableObjLongConsumer", "", "Org.Apache.Commons.Lang3.Function.IFailableObjLongConsumerInvoker")]
	[JavaTypeParameters (new string [] {"T", "E extends java.lang.Throwable"})]
	public interface IFailableObjLongConsumer : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableObjLongConsumer']/method[@name='accept' and count(parameter)=2 and parameter[1][@type='T'] and parameter[2][@type='long']]"
		[Register ("accept", "(Ljava/lang/Object;J)V", "GetAccept_Ljava_lang_Object_JHandler:Org.Apache.Commons.Lang3.Function.IFailableObjLongConsumerInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
		void Accept (Java.Lang.Object p0, long p1);
	}
}

using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Apache.Commons.Lang3.Function
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableObjIntConsumer']"
	[Register("org/apache/commons/lang3/function/FailableObjIntConsumer", "", "Org.Apache.Commons.Lang3.Function.IFailableObjIntConsumerInvoker")]
	[JavaTypeParameters (new string [] {"T", "E extends java.lang.Throwable"})]
	public interface IFailableObjIntConsumer : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableObjIntConsumer']/method[@name='accept' and count(parameter)=2 and parameter[1][@type='T'] and parameter[2][@type='int']]"
		[Register ("accept", "(Ljava/lang/Object;I)V", "GetAccept_Ljava_lang_Object_IHandler:Org.Apache.Commons.Lang3.Function.IFailableObjIntConsumerInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
		void Accept (Java.Lang.Object p0, int p1);
	}
}

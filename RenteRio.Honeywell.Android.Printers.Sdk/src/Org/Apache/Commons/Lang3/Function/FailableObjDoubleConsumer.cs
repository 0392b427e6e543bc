using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Apache.Commons.Lang3.Function
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableObjDoubleConsumer']"
	[Register("org/apache/commons/lang3/function/FailableObjDoubleConsumer", "", "Org.Apache.Commons.Lang3.Function.IFailableObjDoubleConsumerInvoker")]
	[JavaTypeParameters (new string [] {"T", "E extends java.lang.Throwable"})]
	public interface IFailableObjDoubleConsumer : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableObjDoubleConsumer']/method[@name='accept' and count(parameter)=2 and parameter[1][@type='T'] and parameter[2][@type='double']]"
		[Register ("accept", "(Ljava/lang/Object;D)V", "GetAccept_Ljava_lang_Object_DHandler:Org.Apache.Commons.Lang3.Function.IFailableObjDoubleConsumerInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
		void Accept (Java.Lang.Object p0, double p1);
	}
}

using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Apache.Commons.Lang3.Function
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableSupplier']"
	[Register("org/apache/commons/lang3/function/FailableSupplier", "", "Org.Apache.Commons.Lang3.Function.IFailableSupplierInvoker")]
	[JavaTypeParameters (new string [] {"R", "E extends java.lang.Throwable"})]
	public interface IFailableSupplier : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableSupplier']/method[@name='get' and count(parameter)=0]"
		[Register ("get", "()Ljava/lang/Object;", "GetGetHandler:Org.Apache.Commons.Lang3.Function.IFailableSupplierInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
		Java.Lang.Object Get ();
	}
}

using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Apache.Commons.Lang3.Function
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableRunnable']"
	[Register("org/apache/commons/lang3/function/FailableRunnable", "", "Org.Apache.Commons.Lang3.Function.IFailableRunnableInvoker")]
	[JavaTypeParameters (new string [] {"E extends java.lang.Throwable"})]
	public interface IFailableRunnable : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableRunnable']/method[@name='run' and count(parameter)=0]"
		[Register ("run", "()V", "GetRunHandler:Org.Apache.Commons.Lang3.Function.IFailableRunnableInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
		void Run ();
	}
}
